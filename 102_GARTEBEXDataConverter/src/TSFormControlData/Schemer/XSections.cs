/*
 * Serves as the base for cross-section schema objects that refer by name to an alignment and a
 * vertical profile and find them in the road geometry lists of a parent TSFormControlData node.
 * The parent must be assigned, for example through the three-argument SetXElement, before any
 * lookup; each lookup throws InvalidOperationException while it is null. A static factory chooses
 * version-2 or version-4 concrete schema classes from the major number of a version string and
 * builds them by reflection from the given arguments.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using GARTEBEX.Data.Converter.RoadGm.Schemer;

namespace GARTEBEX.Data.Converter.TSFormControlData.Schemer
{
    public abstract class XSections : Schemer
    {
        private TSFormControlData _parentNode;

        /// <summary>
        /// The node whose RoadGmList every lookup below searches; it stays null until assigned.
        /// </summary>
        public TSFormControlData Parent { get { return _parentNode; } set { _parentNode = value; } }

        private string _refAlign;
        public string RefAlign { get { return _refAlign; } set { _refAlign = value; } }

        private string _refVertical;
        public string RefVertical { get { return _refVertical; } set { _refVertical = value; } }

        /// <summary>
        /// Names start as empty strings rather than null, so the name comparisons in the lookups
        /// never compare against null.
        /// </summary>
        public XSections()
        {
            RefAlign = string.Empty;
            Parent = null;
            RefVertical = string.Empty;
        }

        /// <summary>
        /// The parent is stored before the inherited two-argument parse runs, and it stays assigned
        /// even when that parse returns false.
        /// </summary>
        public bool SetXElement(XElement xElement, List<XNamespace> nSpaceList, TSFormControlData parent)
        {
            Parent = parent;
            return SetXElement(xElement, nSpaceList);
        }

        /// <summary>
        /// This is an iterator, so the parent check runs only when enumeration starts, not when the
        /// method is called.
        /// </summary>
        public IEnumerable<RoadGm.Schemer.Alignment> GetAlignments()
        {
            if (Parent == null)
                throw new InvalidOperationException(@"XSections's parent does not be assigned yet");

            foreach (var t in Parent.RoadGmList)
                foreach (var a in t.AlignmentsList.Where(a0 => a0.Name == RefAlign))
                    yield return a;
        }

        public IEnumerable<Vertical> GetVerticals()
        {
            if (Parent == null)
                throw new InvalidOperationException(@"XSections's parent does not be assigned yet");

            // Unlike GetVertical, this ignores RefAlign and yields same-named verticals from every
            // alignment of every road geometry.
            foreach (var t in Parent.RoadGmList)
                foreach (var a in t.AlignmentsList)
                    foreach (var v in a.VerticalList.Where(a0 => a0.Name == RefVertical))
                        yield return v;
        }

        /// <summary>
        /// Matches both names and returns null when nothing matches. It throws FormatException as
        /// soon as a second match appears, so a non-null result is the only match. Being a plain
        /// method, it checks the parent immediately.
        /// </summary>
        public Vertical GetVertical()
        {
            if (Parent == null)
                throw new InvalidOperationException(@"XSections's parent does not be assigned yet");

            Vertical returnValue = null;
            foreach (var t in Parent.RoadGmList)
                foreach (var a in t.AlignmentsList.Where(a0 => a0.Name == RefAlign))
                    foreach (var v in a.VerticalList.Where(a0 => a0.Name == RefVertical))
                        if (returnValue == null)
                            returnValue = v;
                        else
                            throw new FormatException("The same part.");
            return returnValue;
        }

        /// <summary>
        /// With a non-null version, only the first dot-separated segment decides: "2.1" gives 2 and
        /// selects the Ver2 classes, while "4.0" or "3" fall through to Ver4. A null version goes
        /// straight to Ver4. A segment that is not an integer makes Convert.ToInt32 throw
        /// FormatException.
        /// </summary>
        public static Schemer GetSchemer(Schemers schemers, string version, params object[] args)
        {
            if (version != null)
            {
                var versions = version.Split('.');
                if (versions.Select(x => Convert.ToInt32(x)).First() == 2)
                    switch (schemers)
                    {
                        case Schemers.XSections:
                            // CreateInstance chooses the constructor that fits the runtime types
                            // of args and throws MissingMethodException when none fits.
                            return (Ver2.XSections)typeof(Ver2.XSections).InvokeMember(string.Empty,
                                BindingFlags.CreateInstance, null, null, args);
                        case Schemers.XSection:
                            return (Ver2.XSection)typeof(Ver2.XSection).InvokeMember(string.Empty, BindingFlags.CreateInstance, null, null, args);
                        case Schemers.BuildForm:
                            return (Ver2.BuildForm)typeof(Ver2.BuildForm).InvokeMember(string.Empty, BindingFlags.CreateInstance, null, null, args);
                        case Schemers.ComposedPnt:
                            return (Ver2.ComposedPnt)typeof(Ver2.ComposedPnt).InvokeMember(string.Empty, BindingFlags.CreateInstance, null, null, args);
                        case Schemers.FormCtrlTarget:
                            return (Ver2.FormCtrlTarget)typeof(Ver2.FormCtrlTarget).InvokeMember(string.Empty, BindingFlags.CreateInstance, null, null, args);
                        // Version 2 builds only five of the eight kinds; ExistingBuildForm,
                        // ExistingComposedPnt and FormCtrlTargetPnt end here.
                        default:
                            throw new InvalidOperationException(schemers + @" of version " + version + @" can not be generated yet");
                    }
            }
            // Reached for a null version or any major number other than 2; every enum member has a
            // case here.
            switch (schemers)
            {
                case Schemers.XSections:
                    return (Ver4.XSections)typeof(Ver4.XSections).InvokeMember(string.Empty, BindingFlags.CreateInstance, null, null, args);
                case Schemers.XSection:
                    return (Ver4.XSection)typeof(Ver4.XSection).InvokeMember(string.Empty, BindingFlags.CreateInstance, null, null, args);
                case Schemers.BuildForm:
                    return (Ver4.BuildForm)typeof(Ver4.BuildForm).InvokeMember(string.Empty, BindingFlags.CreateInstance, null, null, args);
                case Schemers.ComposedPnt:
                    return (Ver4.ComposedPnt)typeof(Ver4.ComposedPnt).InvokeMember(string.Empty, BindingFlags.CreateInstance, null, null, args);
                case Schemers.ExistingBuildForm:
                    return (Ver4.ExistingBuildForm)typeof(Ver4.ExistingBuildForm).InvokeMember(string.Empty, BindingFlags.CreateInstance, null, null, args);
                case Schemers.ExistingComposedPnt:
                    return (Ver4.ExistingComposedPnt)typeof(Ver4.ExistingComposedPnt).InvokeMember(string.Empty, BindingFlags.CreateInstance, null, null, args);
                case Schemers.FormCtrlTarget:
                    return (Ver4.FormCtrlTarget)typeof(Ver4.FormCtrlTarget).InvokeMember(string.Empty, BindingFlags.CreateInstance, null, null, args);
                case Schemers.FormCtrlTargetPnt:
                    return (Ver4.FormCtrlTargetPnt)typeof(Ver4.FormCtrlTargetPnt).InvokeMember(string.Empty, BindingFlags.CreateInstance, null, null, args);
                default:
                    throw new InvalidOperationException(schemers + @" of version " + version + @" can not be generated yet");
            }
        }

        /// <summary>
        /// Selects which concrete schema class GetSchemer builds.
        /// </summary>
        public enum Schemers
        {
            XSections = 0,
            XSection = 1,
            BuildForm = 2,
            ComposedPnt = 3,
            ExistingBuildForm = 4,
            ExistingComposedPnt = 5,
            FormCtrlTarget = 6,
            FormCtrlTargetPnt = 7
        }
    }
}
