using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Sdk.Persistence;
using Brimeto.Vce.Persistence;

namespace Brimeto.Sdk.Serialization
{
    /// <summary>
    /// Persistent sink used to write to a persistent stream.
    /// </summary>
    /// <remarks>
    /// All values must be added with a unique name.  When a value
    /// is added an ArgumentException will be thrown if name is
    /// NULL or empty or if name has been previously added.
    /// </remarks>
    public class MemberPersistentSink :
      IPersistentComponentSink, IPersistentComponentInfo
    {
        /// <summary>
        /// Internal construction with a new protocol buffer.
        /// </summary>
        internal MemberPersistentSink(
          Google.Protobuf.Collections.RepeatedField<Member> members)
        {
            if (members == null)
            {
                throw new ArgumentNullException(
                  "members", "'members' cannot be NULL");
            }
            m_members = members;
        }

        /// <summary>
        /// Private default constructor.
        /// </summary>
        private MemberPersistentSink()
        {
        }

        /// <summary>
        /// Defines the number of members in this sink.
        /// </summary>
        public int MemberCount
        {
            get { return m_members.Count; }
        }

        /// <summary>
        /// Defines the names of all of the fields in this sink.
        /// </summary>
        public IEnumerable<string> FieldNames
        {
            get { return m_members.Select(m => m.Name); }
        }

        /// <summary>
        /// Method to add a persistent component within the sink.
        /// </summary>
        public void AddComponent(string name, uint serialNumber)
        {
            CheckName(name);
            Member m = new Member
            {
                Name = name,
                ComponentReferenceValue = new ComponentReference
                {
                    SerialNumber = serialNumber
                }
            };
            m_members.Add(m);
        }

        /// <summary>
        /// Method to add a persistent component within the sink.
        /// </summary>
        public void AddComponent(string name, uint[] serialNumber)
        {
            CheckName(name);
            ComponentReferenceArray comps = new ComponentReferenceArray();
            for (int i = 0; i < serialNumber.Length; ++i)
            {
                comps.Value.Add(new ComponentReference
                {
                    SerialNumber = serialNumber[i]
                });
            }
            Member m = new Member
            {
                Name = name,
                ComponentReferenceArrayValue = comps
            };
            m_members.Add(m);
        }

        /// <summary>
        /// Method to add a persistent component within the sink.
        /// </summary>
        public void AddComponentIfValid(string name, uint serialNumber,
          uint defaultSerial)
        {
            CheckName(name);
            Member m = new Member
            {
                Name = name,
                ComponentReferenceIfValidValue = new ComponentReferenceIfValid
                {
                    DefaultSerialNumber = defaultSerial,
                    SerialNumber = serialNumber
                }
            };
            m_members.Add(m);
        }

        /// <summary>
        /// Method to add a value to a persistent value sink.
        /// </summary>
        public void AddValue(string name, double value)
        {
            CheckName(name);
            Member m = new Member
            {
                Name = name,
                DoubleValue = value
            };
            m_members.Add(m);
        }

        /// <summary>
        /// Method to add a value to a persistent value sink.
        /// </summary>
        public void AddValue(string name, int value)
        {
            CheckName(name);
            Member m = new Member
            {
                Name = name,
                IntValue = value
            };
            m_members.Add(m);
        }

        /// <summary>
        /// Method to add a value to a persistent value sink.
        /// </summary>
        public void AddValue(string name, uint value)
        {
            CheckName(name);
            Member m = new Member
            {
                Name = name,
                UIntValue = value
            };
            m_members.Add(m);
        }

        /// <summary>
        /// Method to add a value to a persistent value sink.
        /// </summary>
        public void AddValue(string name, long value)
        {
            CheckName(name);
            Member m = new Member
            {
                Name = name,
                LongValue = value
            };
            m_members.Add(m);
        }

        /// <summary>
        /// Method to add a value to a persistent value sink.
        /// </summary>
        public void AddValue(string name, ulong value)
        {
            CheckName(name);
            Member m = new Member
            {
                Name = name,
                ULongValue = value
            };
            m_members.Add(m);
        }

        /// <summary>
        /// Method to add a value to a persistent value sink.
        /// </summary>
        public void AddValue(string name, string value)
        {
            CheckName(name);
            Member m = new Member
            {
                Name = name,
                StringValue = value
            };
            m_members.Add(m);
        }

        /// <summary>
        /// Method to add a value to a persistent value sink.
        /// </summary>
        public void AddValue(string name, bool value)
        {
            CheckName(name);
            Member m = new Member
            {
                Name = name,
                BoolValue = value
            };
            m_members.Add(m);
        }

        /// <summary>
        /// Method to add a value to a persistent value sink.
        /// </summary>
        public void AddValue(string name, Nullable<bool> value)
        {
            CheckName(name);
            Member m = new Member
            {
                Name = name,
                NullableBoolValue = new NullableBool()
            };
            m.NullableBoolValue.HasValue = value.HasValue;
            if (value.HasValue)
            {
                m.NullableBoolValue.Value = value.Value;
            }
            m_members.Add(m);
        }

        /// <summary>
        /// Method to add a value to a persistent value sink.
        /// </summary>
        private void AddArray(string name, double[] value)
        {
            Member m = new Member
            {
                Name = name,
                DoubleArrayValue = new DoubleArray()
            };
            m.DoubleArrayValue.Value.AddRange(value);
            m_members.Add(m);
        }

        /// <summary>
        /// Method to add a value to a persistent value sink.
        /// </summary>
        private void AddArray(string name, float[] value)
        {
            Member m = new Member
            {
                Name = name,
                FloatArrayValue = new FloatArray()
            };
            m.FloatArrayValue.Value.AddRange(value);
            m_members.Add(m);
        }

        /// <summary>
        /// Method to add a value to a persistent value sink.
        /// </summary>
        private void AddArray(string name, int[] value)
        {
            Member m = new Member
            {
                Name = name,
                IntArrayValue = new IntArray()
            };
            m.IntArrayValue.Value.AddRange(value);
            m_members.Add(m);
        }

        /// <summary>
        /// Method to add a value to a persistent value sink.
        /// </summary>
        private void AddArray(string name, uint[] value)
        {
            Member m = new Member
            {
                Name = name,
                UIntArrayValue = new UIntArray()
            };
            m.UIntArrayValue.Value.AddRange(value);
            m_members.Add(m);
        }

        /// <summary>
        /// Method to add a value to a persistent value sink.
        /// </summary>
        private void AddArray(string name, long[] value)
        {
            Member m = new Member
            {
                Name = name,
                LongArrayValue = new LongArray()
            };
            m.LongArrayValue.Value.AddRange(value);
            m_members.Add(m);
        }

        /// <summary>
        /// Method to add a value to a persistent value sink.
        /// </summary>
        private void AddArray(string name, ulong[] value)
        {
            Member m = new Member
            {
                Name = name,
                ULongArrayValue = new ULongArray()
            };
            m.ULongArrayValue.Value.AddRange(value);
            m_members.Add(m);
        }

        /// <summary>
        /// Method to add a value to a persistent value sink.
        /// </summary>
        private void AddArray(string name, string[] value)
        {
            Member m = new Member
            {
                Name = name,
                StringArrayValue = new StringArray()
            };
            m.StringArrayValue.Value.AddRange(value);
            m_members.Add(m);
        }

        /// <summary>
        /// Method to add a value to a persistent value sink.
        /// </summary>
        private void AddArray(string name, bool[] value)
        {
            Member m = new Member
            {
                Name = name,
                BoolArrayValue = new BoolArray()
            };
            m.BoolArrayValue.Value.AddRange(value);
            m_members.Add(m);
        }

        /// <summary>
        /// Method to add a value to a persistent value sink.
        /// </summary>
        private void AddArray(string name, byte[] value)
        {
            Member m = new Member
            {
                Name = name,
                ByteArrayValue = Google.Protobuf.ByteString.CopyFrom(value)
            };
            m_members.Add(m);
        }

        /// <summary>
        /// Method to add a value to a persistent value sink.
        /// </summary>
        private void AddArray(string name, short[] value)
        {
            Member m = new Member
            {
                Name = name,
                ShortArrayValue = new ShortArray()
            };
            m.ShortArrayValue.Value.AddRange(
              // Need to convert to an array of integers.
              value.Select(v => Convert.ToInt32(v))
            );
            m_members.Add(m);
        }

        /// <summary>
        /// Method to add a value to a persistent value sink.
        /// </summary>
        private void AddArray(string name, IPersistentComponentSink[] value)
        {
            List<SubComponent> subComps = new List<SubComponent>();
            for (int i = 0; i < value.Length; ++i)
            {
                SubComponentSink sink = value[i] as SubComponentSink;
                if (sink == null)
                {
                    throw new ArgumentException(
                      "'value' must be a list of MemberPersistentSink objects",
                      "value");
                }
                SubComponent sub = new SubComponent();
                sub.Members.AddRange(sink.GetMembers().Clone());
                subComps.Add(sub);
            }
            Member m = new Member
            {
                Name = name,
                SubComponentArrayValue = new SubComponentArray()
            };
            m.SubComponentArrayValue.Value.AddRange(subComps);
            m_members.Add(m);
        }

        /// <summary>
        /// Method to add a value to a persistent value sink.
        /// </summary>
        public void AddValue(string name, IPersistentComponentSink nestedSink)
        {
            CheckName(name);
            SubComponentSink sink = nestedSink as SubComponentSink;
            if (sink == null)
            {
                throw new ArgumentException(
                  "'nestedSink' is not a subcomponent sink in a stream.",
                  "nestedSink");
            }
            Member m = new Member
            {
                Name = name,
                SubComponentValue = new SubComponent()
            };
            m.SubComponentValue.Members.AddRange(sink.GetMembers().Clone());
            m_members.Add(m);
        }

        /// <summary>
        /// Adds a value the host's sink interface hands over as an object, through the overload for its type.
        /// </summary>
        void IPersistentComponentSink.AddValue(string name, object value)
        {
            AddValue(name, (dynamic)value);
        }

        /// <summary>
        /// Method to add a value to a persistent value sink.
        /// </summary>
        public void AddValue(string name, Array value)
        {
            CheckName(name);
            if (value == null)
            {
                Member m = new Member
                {
                    Name = name,
                    NullArrayValue = new NullArray()
                };
                m_members.Add(m);
            }
            else
            {
                CheckArray(value, name);
                Type elemType = value.GetType().GetElementType();
                if (elemType == typeof(double))
                {
                    AddArray(name, (double[])value);
                }
                else if (elemType == typeof(float))
                {
                    AddArray(name, (float[])value);
                }
                else if (elemType == typeof(int))
                {
                    AddArray(name, (int[])value);
                }
                else if (elemType == typeof(uint))
                {
                    AddArray(name, (uint[])value);
                }
                else if (elemType == typeof(long))
                {
                    AddArray(name, (long[])value);
                }
                else if (elemType == typeof(ulong))
                {
                    AddArray(name, (ulong[])value);
                }
                else if (elemType == typeof(string))
                {
                    AddArray(name, (string[])value);
                }
                else if (elemType == typeof(bool))
                {
                    AddArray(name, (bool[])value);
                }
                else if (elemType == typeof(byte))
                {
                    AddArray(name, (byte[])value);
                }
                else if (elemType == typeof(short))
                {
                    AddArray(name, (short[])value);
                }
                else if (elemType == typeof(IPersistentComponentSink))
                {
                    AddArray(name, (IPersistentComponentSink[])value);
                }
                else
                {
                    throw new ArgumentException(String.Format(
                      "array type '{0}' is not supported", elemType));
                }
            }
        }

        /// <summary>
        /// Method to get a value from a value source by name regardless of
        /// field ordinal position.
        /// </summary>
        private bool GetMember(string fieldName, out Member memberFound)
        {
            bool found = false;
            memberFound = null;
            foreach (Member m in m_members)
            {
                if (m.Name == fieldName)
                {
                    memberFound = m;
                    found = true;
                    break;
                }
            }
            return found;
        }

        /// <summary>
        /// Method to check if a field is defined in the sink.
        /// </summary>
        public bool IsMemberDefined(string name)
        {
            Member m = null;
            return GetMember(name, out m);
        }

        /// <summary>
        /// Method to get a nested sink for a persistent value sink.
        /// </summary>
        public IPersistentComponentSink NewSubSink()
        {
            SubComponent sub = new SubComponent();
            return new SubComponentSink(sub);
        }

        /// <summary>
        /// Method to check a name against previously added names.
        /// </summary>
        /// <exception cref="System.ArgumentException">
        /// Thrown if the name is a NULL or empty string.
        /// </exception>
        /// <exception cref="System.ArgumentException">
        /// Thrown if the sink already contains 'name'.
        /// </exception>
        private void CheckName(string name)
        {
            if (String.IsNullOrEmpty(name))
            {
                throw new ArgumentException(
                  "'name' cannot be NULL or empty", "name");
            }
            if (m_members.Any<Member>(m => m.Name == name))
            {
                throw new ArgumentException(
                  "sink already contains a value for field named: " + name,
                  "name");
            }
        }

        /// <summary>
        /// Method to check the size of the array.
        /// </summary>
        private void CheckArray(Array value, string name)
        {
        }

        /// The members added by clients of this sink.
        private readonly Google.Protobuf.Collections.RepeatedField<Member>
          m_members;
    }
}
