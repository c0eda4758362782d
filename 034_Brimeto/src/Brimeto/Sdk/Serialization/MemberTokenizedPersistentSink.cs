/*
 * Records named values into a caller-supplied protobuf member list, each entry keyed by a token
 * that the shared TokenSink produces from the name and maps back to the name on lookup. Each
 * public add first checks that the name is non-empty and not already present, then builds one
 * MemberTokenized with the matching value case set and appends it. The Array overload routes by
 * element type to private helpers, and the object-taking interface method picks an overload at run
 * time. Nested structures are built by getting a child from NewSubSink, filling it, then passing
 * it to AddValue so its members are taken into a single entry.
 */
namespace Brimeto.Sdk.Serialization
{
   using Google.Protobuf;
   using Google.Protobuf.Collections;
   using System;
   using System.Collections.Generic;
   using System.Linq;
   using Brimeto.Vce.Persistence;

   public class MemberTokenizedPersistentSink : IPersistentComponentSink, IPersistentComponentInfo
   {
      /// <summary>
      /// Caller-owned list that every add appends to in place; nothing here removes or reorders
      /// entries, so it keeps insertion order.
      /// </summary>
      readonly RepeatedField<MemberTokenized> _memberList;
      /// <summary>
      /// Two-way token map: indexing by a string name yields the token stored on an entry, and
      /// indexing by an entry's token yields its name back (see GLookup).
      /// </summary>
      readonly TokenSink<string> _sink;

      /// <summary>
      /// Takes the list and the token sink as given; either being null throws
      /// ArgumentNullException, with memberList checked first.
      /// </summary>
      internal MemberTokenizedPersistentSink(RepeatedField<MemberTokenized> memberList, TokenSink<string> tsink)
      {
         if (memberList == null)
         {
            throw new ArgumentNullException(nameof(memberList), $"No tokenizer proto list is specified");
         }
         _memberList = memberList;

         if (tsink == null)
         {
            throw new ArgumentNullException(nameof(tsink), $"No token sink is specified");
         }
         _sink = tsink;
      }

      private MemberTokenizedPersistentSink()
      {
      }

      /// <summary>
      /// Counts every entry appended, including null-array and nested entries.
      /// </summary>
      public int MemberCount
      {
         get
         {
            return _memberList.Count;
         }
      }

      public IEnumerable<string> FieldNames
      {
         get
         {
            // Deferred query: each enumeration maps every stored token back to its name through
            // the sink, so it reflects entries added since and costs one lookup per member.
            return from MemberTokenized tk in _memberList
                   select GLookup(tk);
         }
      }

      /// <summary>
      /// Adds component using name.
      /// </summary>
      /// <param name="name">Sink token for the component.</param>
      /// <param name="serialNumber">Value of the component or in IsNull state. </param>
      public void AddComponent(string name, uint serialNumber)
      {
         MemberTokenized mem;
         // Rejects a null, empty or already used name before the token is requested, so a failing
         // call appends nothing.
         VerifyName(name);

         // Only the component reference case is set, holding the serial number exactly as given.
         mem = new MemberTokenized()
         {
            Token = _sink[name],

            ComponentReferenceValue = new ComponentReference() { SerialNumber = serialNumber }
         };
         _memberList.Add(mem);
      }

      /// <summary>
      /// Adds component using name.
      /// </summary>
      /// <param name="name"> Sink token for the component.</param>
      /// <param name="serialNumber">Value of the component vector or in IsNull state.</param>
      public void AddComponent(string name, uint[] serialNumber)
      {
         ComponentReferenceArray comp = new ComponentReferenceArray();
         int n;

         VerifyName(name);

         // Each serial becomes its own ComponentReference in the same order; an empty array yields
         // an entry with an empty reference list.
         for (n = 0; n < serialNumber.Length; n++)
         {
            comp.Value.Add(new ComponentReference() { SerialNumber = serialNumber[n] });
         }

         MemberTokenized mem = new MemberTokenized()
         {
            Token = _sink[name],
            ComponentReferenceArrayValue = comp
         };
         _memberList.Add(mem);
      }

      /// <summary>
      /// Adds component using name.
      /// </summary>
      /// <param name="name">Sink token for the component.</param>
      /// <param name="serialNumber">Value of the component or in IsNull state.</param>
      /// <param name="defaultSerial">serial number of the component or in IsNull state is used if specified one is in IsNull state.</param>
      public void AddComponentIfValid(string name, uint serialNumber, uint defaultSerial)
      {
         MemberTokenized mem;
         VerifyName(name);
         // Both numbers are stored side by side in one entry; which of them applies is not decided
         // in this method.
         mem = new MemberTokenized()
         {
            Token = _sink[name],

            ComponentReferenceIfValidValue = new ComponentReferenceIfValid() { DefaultSerialNumber = defaultSerial, SerialNumber = serialNumber }
         };
         _memberList.Add(mem);
      }

      /// <summary>
      /// The scalar AddValue overloads differ only in which value case of the entry they set; each
      /// validates the name and appends exactly one entry.
      /// </summary>
      public void AddValue(string name, double value)
      {
         MemberTokenized mem;
         VerifyName(name);
         mem = new MemberTokenized()
         {
            Token = _sink[name],

            DoubleValue = value
         };

         _memberList.Add(mem);
      }

      public void AddValue(string name, int value)
      {
         MemberTokenized mem;
         VerifyName(name);
         mem = new MemberTokenized()
         {
            Token = _sink[name],
            IntValue = value
         };

         _memberList.Add(mem);
      }

      public void AddValue(string name, uint value)
      {
         MemberTokenized mem;
         VerifyName(name);
         mem = new MemberTokenized()
         {
            Token = _sink[name],

            UIntValue = value
         };

         _memberList.Add(mem);
      }

      public void AddValue(string name, long value)
      {
         MemberTokenized mem;
         VerifyName(name);
         mem = new MemberTokenized()
         {
            Token = _sink[name],

            LongValue = value
         };

         _memberList.Add(mem);
      }

      public void AddValue(string name, ulong value)
      {
         MemberTokenized mem;
         VerifyName(name);
         mem = new MemberTokenized()
         {
            Token = _sink[name],

            ULongValue = value
         };

         _memberList.Add(mem);
      }

      public void AddValue(string name, string value)
      {
         MemberTokenized mem;
         VerifyName(name);
         mem = new MemberTokenized()
         {
            Token = _sink[name],
            StringValue = value
         };

         _memberList.Add(mem);
      }

      public void AddValue(string name, bool value)
      {
         MemberTokenized mem;
         VerifyName(name);
         mem = new MemberTokenized()
         {
            Token = _sink[name],

            BoolValue = value
         };

         _memberList.Add(mem);
      }

      /// <summary>
      /// Through the object-taking interface method a non-null boxed bool binds to the bool
      /// overload, so this one is reached by direct calls with a bool? argument.
      /// </summary>
      public void AddValue(string name, bool? value)
      {
         MemberTokenized mem;
         VerifyName(name);
         mem = new MemberTokenized()
         {
            Token = _sink[name],

            NullableBoolValue = new NullableBool()
         };
         // HasValue is always written, but Value is set only when present, so a null input leaves
         // Value at its protobuf default and readers must check HasValue first.
         mem.NullableBoolValue.HasValue = value.HasValue;
         if (value != null)
         {
            mem.NullableBoolValue.Value = (bool)value;
         }
         _memberList.Add(mem);
      }
      /// <summary>
      /// The private array helpers skip VerifyName because AddValue(string, Array) has already
      /// validated the name before dispatching to them; calling them from elsewhere would bypass
      /// the empty-name and duplicate checks.
      /// </summary>
      void AddDoubleArray(string field, double[] value)
      {
         MemberTokenized mem = new MemberTokenized()
         {
            Token = _sink[field],

            DoubleArrayValue = new DoubleArray()
         };

         mem.DoubleArrayValue.Value.AddRange(value);
         _memberList.Add(mem);
      }

      void AddSingleArray(string field, float[] value)
      {
         MemberTokenized mem = new MemberTokenized()
         {
            Token = _sink[field],

            FloatArrayValue = new FloatArray()
         };

         mem.FloatArrayValue.Value.AddRange(value);
         _memberList.Add(mem);
      }

      void AddInt32Array(string field, int[] value)
      {
         MemberTokenized mem = new MemberTokenized()
         {
            Token = _sink[field],

            IntArrayValue = new IntArray()
         };

         mem.IntArrayValue.Value.AddRange(value);
         _memberList.Add(mem);
      }

      void AddUInt32Array(string field, uint[] value)
      {
         MemberTokenized mem = new MemberTokenized()
         {
            Token = _sink[field],

            UIntArrayValue = new UIntArray()
         };

         mem.UIntArrayValue.Value.AddRange(value);
         _memberList.Add(mem);
      }

      void AddInt64Array(string field, long[] value)
      {
         MemberTokenized mem = new MemberTokenized()
         {
            Token = _sink[field],

            LongArrayValue = new LongArray()
         };

         mem.LongArrayValue.Value.AddRange(value);
         _memberList.Add(mem);
      }

      void AddUInt64Array(string field, ulong[] value)
      {
         MemberTokenized mem = new MemberTokenized()
         {
            Token = _sink[field],

            ULongArrayValue = new ULongArray()
         };

         mem.ULongArrayValue.Value.AddRange(value);
         _memberList.Add(mem);
      }

      void AddStringArray(string field, string[] value)
      {
         MemberTokenized mem = new MemberTokenized()
         {
            Token = _sink[field],

            StringArrayValue = new StringArray()
         };

         mem.StringArrayValue.Value.AddRange(value);
         _memberList.Add(mem);
      }

      void AddBoolArray(string field, bool[] value)
      {
         MemberTokenized mem = new MemberTokenized()
         {
            Token = _sink[field],

            BoolArrayValue = new BoolArray()
         };

         mem.BoolArrayValue.Value.AddRange(value);
         _memberList.Add(mem);
      }

      void AddByteArray(string field, byte[] value)
      {
         // Bytes go into a protobuf ByteString via CopyFrom rather than into a repeated field like
         // the other arrays.
         MemberTokenized mem = new MemberTokenized()
         {
            Token = _sink[field],

            ByteArrayValue = ByteString.CopyFrom(value)
         };
         _memberList.Add(mem);
      }

      void AddInt16Array(string field, short[] value)
      {
         MemberTokenized mem = new MemberTokenized()
         {
            Token = _sink[field],

            ShortArrayValue = new ShortArray()
         };

         // Each short is widened to int for storage, for example -5 is stored as the int -5.
         mem.ShortArrayValue.Value.AddRange(value.Select(v => Convert.ToInt32(v)));
         _memberList.Add(mem);
      }

      void AddSubSinkArray(string field, IPersistentComponentSink[] value)
      {
         List<SubComponentTokenized> childList = new List<SubComponentTokenized>();
         // Every element must be a SubComponentTokenizedSink as returned by NewSubSink; the first
         // element that is not throws ArgumentException, and since nothing is appended until after
         // the loop, a failure leaves the list unchanged.
         for (int n = 0; n < value.Length; n++)
         {
            SubComponentTokenizedSink childSink = value[n] as SubComponentTokenizedSink;
            if (childSink == null)
            {
               throw new ArgumentException($"Invalid sink instance! Please call patForm.OpenComponentArray." +
                                          $"{nameof(IPersistentComponentForm.NewSubSink)}(String) to get the sink instance", nameof(value));

            }
            SubComponentTokenized child = new SubComponentTokenized();

            // AddRange takes the child's members present at this moment, so the child must be
            // filled before the array is passed in; members added to it afterwards do not appear
            // here.
            child.Members.AddRange(childSink.GetMembers().Clone());
            childList.Add(child);
         }
         MemberTokenized mem = new MemberTokenized()
         {
            Token = _sink[field],

            SubComponentTokenizedArrayValue = new SubComponentTokenizedArray()
         };

         mem.SubComponentTokenizedArrayValue.Value.AddRange(childList);
         _memberList.Add(mem);
      }

      public void AddValue(string name, IPersistentComponentSink nestedSink)
      {
         // The name is validated before the type check, so a bad name is reported ahead of a wrong
         // sink type.
         VerifyName(name);
         SubComponentTokenizedSink child = nestedSink as SubComponentTokenizedSink;
         if (child == null)
         {
            throw new ArgumentException($"Invalid sink instance! Please call patForm.OpenComponentArray." +
                                       $"{nameof(IPersistentComponentForm.NewSubSink)}(String) to get the sink instance", nameof(nestedSink));
         }

         MemberTokenized mem = new MemberTokenized()
         {
            Token = _sink[name],
            SubComponentTokenizedValue = new SubComponentTokenized()
         };
         // Only the members the child holds at this call are added to the entry; the child sink
         // must therefore be complete before it is passed.
         mem.SubComponentTokenizedValue.Members.AddRange(child.GetMembers().Clone());
         _memberList.Add(mem);
      }

      /// <summary>
      /// Adds a value the host's sink interface hands over as an object, through the overload for its type.
      /// </summary>
      void IPersistentComponentSink.AddValue(string name, object value)
      {
         // The cast to dynamic makes overload resolution happen at run time on the value's actual
         // type: a boxed int calls the int overload, any array the Array overload, and a float
         // binds to the double overload through its implicit conversion.
         AddValue(name, (dynamic)value);
      }

      public void AddValue(string name, Array value)
      {
         Type elementType;
         VerifyName(name);
         // A null array is recorded as an explicit NullArray entry rather than skipped, so the
         // name still counts as defined.
         if (value == null)
         {
            MemberTokenized mem = new MemberTokenized()
            {
               Token = _sink[name],

               NullArrayValue = new NullArray()
            };
            _memberList.Add(mem);
            return;
         }


         // The checks compare the exact element type; for example a SubComponentTokenizedSink[]
         // has an element type unequal to typeof(IPersistentComponentSink) and reaches the
         // exception below.
         elementType = value.GetType().GetElementType();
         if (elementType == typeof(double))
         {
            AddDoubleArray(name, (double[])value);
            return;
         }

         if (elementType == typeof(float))
         {
            AddSingleArray(name, (float[])value);
            return;
         }

         if (elementType == typeof(int))
         {
            AddInt32Array(name, (int[])value);
            return;
         }

         if (elementType == typeof(uint))
         {
            AddUInt32Array(name, (uint[])value);
            return;
         }

         if (elementType == typeof(long))
         {
            AddInt64Array(name, (long[])value);
            return;
         }

         if (elementType == typeof(ulong))
         {
            AddUInt64Array(name, (ulong[])value);
            return;
         }

         if (elementType == typeof(string))
         {
            AddStringArray(name, (string[])value);
            return;
         }

         if (elementType == typeof(bool))
         {
            AddBoolArray(name, (bool[])value);
            return;
         }

         if (elementType == typeof(byte))
         {
            AddByteArray(name, (byte[])value);
            return;
         }

         if (elementType == typeof(short))
         {
            AddInt16Array(name, (short[])value);
            return;
         }
         if (elementType == typeof(IPersistentComponentSink))
         {
            AddSubSinkArray(name, (IPersistentComponentSink[])value);
            return;
         }

         // Any other element type, such as object or char, is rejected with ArgumentException and
         // nothing is appended.
         throw new ArgumentException(string.Format($"Arrays with the element type " +
                           $"({elementType.ToString()}) are not serializable"));
      }


      /// <summary>
      /// Linear scan that reverse-looks-up each entry's token and returns the first whose name
      /// matches; mem is null when none does.
      /// </summary>
      bool SearchByName(string name, out MemberTokenized mem)
      {
         foreach (MemberTokenized it in _memberList)
         {
            if (GLookup(it) != name) continue;

            mem = it;
            return true;
         }
         mem = null;
         return false;
      }
      /// <summary>
      /// True when any entry, including a null-array entry, carries this name.
      /// </summary>
      public bool IsMemberDefined(string name)
      {
         MemberTokenized MemberTokenized;
         return SearchByName(name, out MemberTokenized);
      }

      /// <summary>
      /// The child shares this sink's token map, so names inside it are tokenized the same way; it
      /// is not linked to this list until it is passed to AddValue, alone or inside an array.
      /// </summary>
      public IPersistentComponentSink NewSubSink()
      {
         return new SubComponentTokenizedSink(new SubComponentTokenized(), _sink);
      }
      #region private_helper
      private void VerifyName(string name)
      {
         if (string.IsNullOrEmpty(name))
         {
            throw new ArgumentException($"Invalid name specified", nameof(name));
         }

         // The duplicate check walks FieldNames, doing one reverse lookup per existing member, so
         // each add costs time linear in the member count.
         if (FieldNames.Contains(name))
         {
            throw new ArgumentException($"{ name} is not supported in this sink", nameof(name));
         }
      }

      /// <summary>
      /// Reverse lookup from a stored token to its name, used by FieldNames and SearchByName.
      /// </summary>
      string GLookup(MemberTokenized m)
      {
         return _sink[m.Token];
      }

      #endregion
   }
}
