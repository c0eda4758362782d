/*
 * Tracks, for each repeat-data XPath, which element of its matched node set is current, so that
 * content controls bound to a repeating XPath can step through the XML data one element at a time.
 * Each key maps to a nested RepeatDataManager that holds the element array, a cursor, the data
 * XPaths already read at the cursor, and the state for offset access. Managers are created lazily.
 * A nested XPath whose longest shorter prefix is already a key is evaluated relative to that
 * prefix's current element; any other XPath is evaluated against the document. Advancing or
 * repositioning a manager drops the managers whose keys extend its XPath, so they are rebuilt from
 * the new element on the next lookup. StoreCurrentElementIndex and RestoreCurrentElementIndex push
 * and pop managers per key, so a cursor can be saved and brought back later.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Xml.XPath;

namespace GARTEBEX.WordReportEngine
{
    class RepeatElementManager
    {
        // it maintains data manager for each repeat data xpath
        private Dictionary<string, RepeatDataManager> m_RepeatDataManagers;

        // it keeps the stored data managers for each repeat data xpath until they are restored.
        private Dictionary<string, List<RepeatDataManager>> m_StoredDataManagers;

        public RepeatElementManager()
        {
            m_RepeatDataManagers = new Dictionary<string, RepeatDataManager>();
            m_StoredDataManagers = new Dictionary<string, List<RepeatDataManager>>();
        }

        /// <summary>
        /// Evaluates dataXpath against the given element. If that matches nothing and the element
        /// has a parent, it climbs to the topmost ancestor and evaluates the same XPath there. A
        /// relative path that finds nothing under the current repeat element is therefore retried
        /// from the top of the tree. When the element has no parent, an empty result is returned as
        /// it is.
        /// </summary>
        public IEnumerable<XElement> GetInternalRepeatElements(XElement document, string dataXpath)
        {
            IEnumerable<XElement> eles = document.XPathSelectElements(dataXpath);
            if (eles != null && eles.Count() == 0 && document.Parent != null)
            {
                XElement pare = document.Parent;
                while (pare.Parent != null)
                {
                    pare = pare.Parent;
                }
                eles = pare.XPathSelectElements(dataXpath);
            }
            return eles;
        }

        /// <summary>
        /// Strips the last '/' segment repeatedly and returns the first shortened XPath that
        /// already has a manager, or an empty string if none does. Example: "/r/a/b", with a
        /// manager only for "/r", tries "/r/a", then "/r", and returns "/r". The full XPath passed
        /// in is never returned, because it is shortened before the first check.
        /// </summary>
        public string GetParentRepeatDataXPath(string repeatData)
        {
            int pos = repeatData.LastIndexOf('/');
            while (pos >= 0)
            {
                repeatData = repeatData.Remove(pos);
                if (m_RepeatDataManagers.ContainsKey(repeatData))
                {
                    return repeatData;
                }
                pos = repeatData.LastIndexOf('/');
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns the current element for repeatData, but first moves to the next element when
        /// dataXPath was already read at the current index. A second read of the same field
        /// therefore means a new row. Example: reading "name" and "age" at index 0 and then "name"
        /// again advances to index 1 before the second "name" is answered.
        /// </summary>
        public XElement GetCurrentRepeatElementAutoNext(XElement document, string repeatData, string dataXPath)
        {
            RepeatDataManager repeatManager = null;
            if (m_RepeatDataManagers.ContainsKey(repeatData))
            {
                repeatManager = m_RepeatDataManagers[repeatData];
            }
            if (repeatManager == null)
            {
                // Lazy creation: when a shorter XPath is registered, the new manager's elements
                // are looked up relative to that parent's current element.
                string parentRepeatDataXPath = GetParentRepeatDataXPath(repeatData);
                if (!string.IsNullOrEmpty(parentRepeatDataXPath))
                {
                    // The parent lookup finds an existing manager, because
                    // GetParentRepeatDataXPath returns only registered keys.
                    XElement parentRepeatElement = GetCurrentRepeatElement(document, parentRepeatDataXPath);
                    if (parentRepeatElement != null)
                    {
                        // Cuts the parent's length off and prepends '.' to make a relative path.
                        // Example: parent "/r/a" and repeatData "/r/a/b/c" give "./b/c".
                        string internalXpath = "." + repeatData.Substring(parentRepeatDataXPath.Length);
                        repeatManager = new RepeatDataManager(repeatData, GetInternalRepeatElements(parentRepeatElement, internalXpath));
                    }
                    else if (m_RepeatDataManagers.ContainsKey(parentRepeatDataXPath))
                    {
                        // The parent is registered but has no current element (it is empty or past
                        // its end), so the nested set is made empty instead of being searched
                        // document-wide.
                        repeatManager = new RepeatDataManager(repeatData, new List<XElement>());
                    }
                }
                if (repeatManager == null)
                {
                    // No registered parent: repeatData is evaluated directly against document.
                    repeatManager = new RepeatDataManager(repeatData, document.XPathSelectElements(repeatData));
                }
                // Caching the manager is what lets later calls keep and advance the same index.
                m_RepeatDataManagers[repeatData] = repeatManager;
            }

            // The comparison ignores case, because RepeatDataManager lowercases every data XPath
            // it stores or checks.
            if (repeatManager.IsRetrievedDataXPath(dataXPath))
            {
                repeatManager.NextRepeatElement();
                List<string> removingKeys = new List<string>();
                foreach (var manager in m_RepeatDataManagers)
                {
                    string subRepeatData = manager.Key;
                    // Collects the keys that are longer than repeatData and start with it,
                    // ignoring case. They are removed after the loop because a Dictionary cannot
                    // change while it is being enumerated.
                    if ((subRepeatData.Length > repeatData.Length) && (string.Compare(repeatData, subRepeatData.Substring(0, repeatData.Length), ignoreCase: true) == 0))
                    {
                        removingKeys.Add(subRepeatData);
                    }
                }
                foreach (string key in removingKeys)
                {
                    m_RepeatDataManagers.Remove(key);
                }
            }
            // Recorded after any advance, so at a new index the list starts with only this XPath,
            // since NextRepeatElement cleared it.
            repeatManager.SetRetrievedDataXPath(dataXPath);
            // Returns null once the index has run past the last element.
            return repeatManager.GetCurrentRepeatElement();
        }

        /// <summary>
        /// Same lazy creation and caching as GetCurrentRepeatElementAutoNext, but it never advances
        /// the cursor and never records a read data XPath.
        /// </summary>
        public XElement GetCurrentRepeatElement(XElement document, string repeatData)
        {
            RepeatDataManager repeatManager = null;
            if (m_RepeatDataManagers.ContainsKey(repeatData))
            {
                repeatManager = m_RepeatDataManagers[repeatData];
            }
            if (repeatManager == null)
            {
                string parentRepeatDataXPath = GetParentRepeatDataXPath(repeatData);
                if (!string.IsNullOrEmpty(parentRepeatDataXPath))
                {
                    XElement parentRepeatElement = GetCurrentRepeatElement(document, parentRepeatDataXPath);
                    if (parentRepeatElement != null)
                    {
                        string internalXpath = "." + repeatData.Substring(parentRepeatDataXPath.Length);
                        repeatManager = new RepeatDataManager(repeatData, GetInternalRepeatElements(parentRepeatElement, internalXpath));
                    }
                    else if (m_RepeatDataManagers.ContainsKey(parentRepeatDataXPath))
                    {
                        repeatManager = new RepeatDataManager(repeatData, new List<XElement>());
                    }
                }
                if (repeatManager == null)
                {
                    // Goes through GetInternalRepeatElements, so a document element that has a
                    // parent is retried from the top of its tree when nothing matches.
                    repeatManager = new RepeatDataManager(repeatData, GetInternalRepeatElements(document, repeatData));
                }
                m_RepeatDataManagers[repeatData] = repeatManager;
            }
            return repeatManager.GetCurrentRepeatElement();
        }

        /// <summary>
        /// Moves the manager's cursor to repeatElement's position, matched by reference and not by
        /// value. Nothing changes if the key has no manager or the element is not in the manager's
        /// array.
        /// </summary>
        public void SetCurrentRepeatElement(XElement repeatElement, string repeatData)
        {
            // On success, the managers keyed by longer XPaths that begin with repeatData are
            // dropped, so they are rebuilt under the new element.
            if (m_RepeatDataManagers.ContainsKey(repeatData) && m_RepeatDataManagers[repeatData].SetCurrentRepeatElement(repeatElement))
            {
                // need to update the current index of child repeat data managers
                List<string> removingKeys = new List<string>();
                foreach (var manager in m_RepeatDataManagers)
                {
                    string subRepeatData = manager.Key;
                    if ((subRepeatData.Length > repeatData.Length) && (string.Compare(repeatData, subRepeatData.Substring(0, repeatData.Length), ignoreCase: true) == 0))
                    {
                        removingKeys.Add(subRepeatData);
                    }
                }
                foreach (string key in removingKeys)
                {
                    m_RepeatDataManagers.Remove(key);
                }
            }
        }

        /// <summary>
        /// Forgets which data XPaths were read at the current index, so the next auto-next read of
        /// any of them will not advance.
        /// </summary>
        public void ClearRetrievedDataXPaths(string repeatData)
        {
            if (m_RepeatDataManagers.ContainsKey(repeatData))
            {
                m_RepeatDataManagers[repeatData].ClearRetrievedDataXPaths();
            }
        }

        /// <summary>
        /// Returns the whole element array for repeatData, creating and caching the manager by the
        /// same rules as GetCurrentRepeatElement. The array is the manager's own field, so callers
        /// share it.
        /// </summary>
        public XElement[] GetRepeatElements(XElement document, string repeatData)
        {
            RepeatDataManager repeatManager = null;
            if (m_RepeatDataManagers.ContainsKey(repeatData))
            {
                repeatManager = m_RepeatDataManagers[repeatData];
            }
            if (repeatManager == null)
            {
                string parentRepeatDataXPath = GetParentRepeatDataXPath(repeatData);
                if (!string.IsNullOrEmpty(parentRepeatDataXPath))
                {
                    XElement parentRepeatElement = GetCurrentRepeatElement(document, parentRepeatDataXPath);
                    if (parentRepeatElement != null)
                    {
                        string internalXpath = "." + repeatData.Substring(parentRepeatDataXPath.Length);
                        repeatManager = new RepeatDataManager(repeatData, GetInternalRepeatElements(parentRepeatElement, internalXpath));
                    }
                    else if (m_RepeatDataManagers.ContainsKey(parentRepeatDataXPath))
                    {
                        repeatManager = new RepeatDataManager(repeatData, new List<XElement>());
                    }
                }
                if (repeatManager == null)
                {
                    repeatManager = new RepeatDataManager(repeatData, GetInternalRepeatElements(document, repeatData));
                }
                m_RepeatDataManagers[repeatData] = repeatManager;
            }
            return repeatManager.RepeatElements;
        }

        public void RemoveRepeatData(string repeatData)
        {
            if (m_RepeatDataManagers == null)
            {
                return;
            }

            List<string> removingKeys = new List<string>();
            foreach (var keyValue in m_RepeatDataManagers)
            {
                string subRepeatData = keyValue.Key;
                // The >= comparison includes repeatData itself along with every longer key that
                // begins with it, ignoring case.
                if ((subRepeatData.Length >= repeatData.Length) && (string.Compare(repeatData, subRepeatData.Substring(0, repeatData.Length), ignoreCase: true) == 0))
                {
                    removingKeys.Add(subRepeatData);
                }
            }

            foreach (string key in removingKeys)
            {
                m_RepeatDataManagers.Remove(key);
            }
        }

        /// <summary>
        /// Pushes the manager for repeatData onto that key's stack in m_StoredDataManagers and
        /// takes it out of the active set. It then does the same for every active key that begins
        /// with repeatData. The next lookup therefore starts a fresh manager at index 0, while the
        /// saved manager keeps its index.
        /// </summary>
        public void StoreCurrentElementIndex(string repeatData)
        {
            // RepeatDataManager
            RepeatDataManager currentManager = null;
            if (m_RepeatDataManagers.ContainsKey(repeatData))
            {
                currentManager = m_RepeatDataManagers[repeatData];
            }
            // Store currentManager into m_StoredDataManagers dictionary
            List<RepeatDataManager> storedManagers = null;
            if (m_StoredDataManagers.ContainsKey(repeatData))
            {
                storedManagers = m_StoredDataManagers[repeatData];
            }
            if (storedManagers == null)
            {
                storedManagers = new List<RepeatDataManager>();
                m_StoredDataManagers[repeatData] = storedManagers;
            }
            // If repeatData had no active manager, null is pushed. RestoreCurrentElementIndex
            // treats a popped null as a request to remove the key and its descendants.
            storedManagers.Add(currentManager);
            // Removed before the scan, which iterates a ToList snapshot so that entries can be
            // removed inside the loop.
            m_RepeatDataManagers.Remove(repeatData);

            // update children elements
            foreach (var manager in m_RepeatDataManagers.ToList())
            {
                string subRepeatData = manager.Key;
                if ((subRepeatData.Length > repeatData.Length) && (string.Compare(repeatData, subRepeatData.Substring(0, repeatData.Length), ignoreCase: true) == 0))
                {
                    // Store child manager into m_StoredDataManagers dictionary
                    RepeatDataManager childManager = m_RepeatDataManagers[subRepeatData];
                    List<RepeatDataManager> subStoredManagers = null;
                    if (m_StoredDataManagers.ContainsKey(subRepeatData))
                    {
                        subStoredManagers = m_StoredDataManagers[subRepeatData];
                    }
                    if (subStoredManagers == null)
                    {
                        subStoredManagers = new List<RepeatDataManager>();
                        m_StoredDataManagers[subRepeatData] = subStoredManagers;
                    }
                    subStoredManagers.Add(childManager);
                    m_RepeatDataManagers.Remove(subRepeatData);
                }
            }
        }

        /// <summary>
        /// Restores the latest stored manager for this XPath; does nothing when none was stored.
        /// </summary>
        public void RestoreCurrentElementIndex(string repeatData)
        {
            if (!m_RepeatDataManagers.ContainsKey(repeatData) && !m_StoredDataManagers.ContainsKey(repeatData))
            {
                return;
            }

            if (!m_StoredDataManagers.ContainsKey(repeatData))
            {
                return;
            }

            List<RepeatDataManager> storedElements = m_StoredDataManagers[repeatData];
            if (storedElements.Count == 0)
            {
                return;
            }
            // Takes the last pushed entry (last in, first out), so nested Store and Restore pairs
            // unwind in reverse order.
            RepeatDataManager storedManager = storedElements[storedElements.Count - 1];
            storedElements.RemoveAt(storedElements.Count - 1);
            // A null entry means nothing was active when it was stored.
            if (storedManager != null)
            {
                // Get the latest stored data from m_StoredDataManagers
                m_RepeatDataManagers[repeatData] = storedManager;

                // update children element
                foreach (var manager in m_RepeatDataManagers.ToList())
                {
                    // Only keys that are active right now are visited. Each one with a non-empty
                    // stack gets its latest stored manager back. One whose stack exists but is
                    // empty is removed. One with no stack at all keeps its current manager.
                    string subRepeatData = manager.Key;
                    if ((subRepeatData.Length > repeatData.Length) && (string.Compare(repeatData, subRepeatData.Substring(0, repeatData.Length), ignoreCase: true) == 0))
                    {
                        if (m_StoredDataManagers.ContainsKey(subRepeatData))
                        {
                            List<RepeatDataManager> subStoredElements = m_StoredDataManagers[subRepeatData];
                            if (subStoredElements != null && subStoredElements.Count > 0)
                            {
                                RepeatDataManager subStoredManager = subStoredElements[subStoredElements.Count - 1];
                                // Get the latest stored data from m_StoredDataManagers
                                m_RepeatDataManagers[subRepeatData] = subStoredManager;
                                subStoredElements.RemoveAt(subStoredElements.Count - 1);
                            }
                            else
                            {
                                m_RepeatDataManagers.Remove(subRepeatData);
                            }
                        }
                    }
                }
            }
            else
            {
                // Removes repeatData and every key that begins with it.
                RemoveRepeatData(repeatData);
            }
        }

        /// <summary>
        /// Creates the manager if needed, by the same lazy rules as GetCurrentRepeatElement. It
        /// then fixes the current index as the base that per-control offsets are added to, and
        /// clears the offsets from any earlier session.
        /// </summary>
        public void StartRepeatElementOffsetIndexAccess(XElement document, string repeatData)
        {
            RepeatDataManager repeatManager = null;
            if (m_RepeatDataManagers.ContainsKey(repeatData))
            {
                repeatManager = m_RepeatDataManagers[repeatData];
            }
            if (repeatManager == null)
            {
                string parentRepeatDataXPath = GetParentRepeatDataXPath(repeatData);
                if (!string.IsNullOrEmpty(parentRepeatDataXPath))
                {
                    XElement parentRepeatElement = GetCurrentRepeatElement(document, parentRepeatDataXPath);
                    if (parentRepeatElement != null)
                    {
                        string internalXpath = "." + repeatData.Substring(parentRepeatDataXPath.Length);
                        repeatManager = new RepeatDataManager(repeatData, GetInternalRepeatElements(parentRepeatElement, internalXpath));
                    }
                    else if (m_RepeatDataManagers.ContainsKey(parentRepeatDataXPath))
                    {
                        repeatManager = new RepeatDataManager(repeatData, new List<XElement>());
                    }
                }
                if (repeatManager == null)
                {
                    repeatManager = new RepeatDataManager(repeatData, GetInternalRepeatElements(document, repeatData));
                }
                m_RepeatDataManagers[repeatData] = repeatManager;
            }
            repeatManager.StartOffsetIndexAccess();
        }

        /// <summary>
        /// Ends the offset session. If the cursor moved during the session, it is left on the
        /// highest index reached, so the following rows continue after the furthest element any
        /// control used.
        /// </summary>
        public void EndRepeatElementOffsetIndexAccess(XElement document, string repeatData)
        {
            if (m_RepeatDataManagers.ContainsKey(repeatData))
            {
                m_RepeatDataManagers[repeatData].EndOffsetIndexAccess();
            }
        }

        /// <summary>
        /// Records how many elements past the session base a control reads. A repeated control ID
        /// overwrites its earlier offset. The call is ignored when repeatData has no manager.
        /// </summary>
        public void SetRepeatElementOffsetIndex(string repeatData, string ctrlID, int offsetIndex)
        {
            if (m_RepeatDataManagers.ContainsKey(repeatData))
            {
                m_RepeatDataManagers[repeatData].SetOffsetIndex(ctrlID, offsetIndex);
            }
        }

        /// <summary>
        /// Returns false both when there is no manager and when the control has no offset.
        /// SdtBlockTransformer then falls back to GetCurrentRepeatElementAutoNext.
        /// </summary>
        public bool MoveCurrentRepeatElementForControl(string repeatData, string ctrlID)
        {
            if (m_RepeatDataManagers.ContainsKey(repeatData))
            {
                return m_RepeatDataManagers[repeatData].MoveCurrentForControl(ctrlID);
            }
            return false;
        }

        /// <summary>
        /// A missing manager counts as finished.
        /// </summary>
        public bool IsReachedEndOfData(string repeatData)
        {
            if (m_RepeatDataManagers.ContainsKey(repeatData))
            {
                return m_RepeatDataManagers[repeatData].IsReachedEndOfData();
            }
            return true;
        }

        /// <summary>
        /// True when any active manager is not yet on its last element. SectionPropertyTransformer
        /// uses this to choose between advancing a repeat and moving to the next section.
        /// </summary>
        public bool IsRemainedXmlData()
        {
            if (m_RepeatDataManagers == null)
            {
                return false;
            }
            foreach (var manager in m_RepeatDataManagers)
            {
                if (!manager.Value.IsReachedEndOfData())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Advances the cursor without dropping nested managers, unlike
        /// GetCurrentRepeatElementAutoNext and GotoNextRepeatElement.
        /// </summary>
        public void NextRepeatElement(string repeatData)
        {
            if (m_RepeatDataManagers.ContainsKey(repeatData))
            {
                m_RepeatDataManagers[repeatData].NextRepeatElement();
            }
        }

        /// <summary>
        /// Advances the longest key among the managers that still have elements left, and drops the
        /// managers keyed by longer XPaths that begin with it. Example: with "/r/a" on its last
        /// element and "/r/b" and "/r/b/c" unfinished, "/r/b/c" is advanced.
        /// </summary>
        public void GotoNextRepeatElement()
        {
            if (m_RepeatDataManagers == null)
            {
                return;
            }

            List<string> targetRepeatDatas = new List<string>();
            foreach (var keyValue in m_RepeatDataManagers)
            {
                RepeatDataManager manager = keyValue.Value;
                if (manager.IsReachedEndOfData())
                {
                    continue;
                }
                targetRepeatDatas.Add(keyValue.Key);
            }
            if (targetRepeatDatas.Count == 0)
            {
                return;
            }

            // Get the most long data xpath
            targetRepeatDatas.Sort(new Comparison<string>((x, y) => { return x.Length.CompareTo(y.Length); }));
            // After an ascending sort by length, the last entry is the longest.
            RepeatDataManager repeatManager = m_RepeatDataManagers[targetRepeatDatas[targetRepeatDatas.Count - 1]];

            repeatManager.NextRepeatElement();
            List<string> removingKeys = new List<string>();
            foreach (var manager in m_RepeatDataManagers)
            {
                string subRepeatData = manager.Key;
                if ((subRepeatData.Length > repeatManager.RepeatData.Length) && (string.Compare(repeatManager.RepeatData, subRepeatData.Substring(0, repeatManager.RepeatData.Length), ignoreCase: true) == 0))
                {
                    removingKeys.Add(subRepeatData);
                }
            }
            foreach (string key in removingKeys)
            {
                m_RepeatDataManagers.Remove(key);
            }
        }

        /// <summary>
        /// Empties only the active managers; the stacks saved by StoreCurrentElementIndex are kept.
        /// </summary>
        public void Clear()
        {
            m_RepeatDataManagers.Clear();
        }

        /// <summary>
        /// Holds one repeat XPath's matched elements and a cursor over them. The cursor can move
        /// past the end, and then GetCurrentRepeatElement returns null. m_RetrievedDataXPaths lists
        /// the lowercased data XPaths read at the current index. The offset fields support a
        /// session in which each control reads base plus its own offset, while
        /// m_MaxAccessedElementIndex tracks the furthest index reached.
        /// </summary>
        private class RepeatDataManager
        {
            private string m_RepeatData;
            private XElement[] m_RepeatElements;
            private int m_CurrentElementIndex;
            private List<string> m_RetrievedDataXPaths;

            private Dictionary<string, int> m_OffsetIndices;
            private int m_OffsetBaseElementIndex;
            private int m_MaxAccessedElementIndex;

            public RepeatDataManager(string repeatData, IEnumerable<XElement> repeatElements)
            {
                m_RepeatData = repeatData;
                // ToArray runs the query once, so the set of matched elements is fixed when the
                // manager is created.
                m_RepeatElements = repeatElements.ToArray();
                m_CurrentElementIndex = 0;
                m_RetrievedDataXPaths = new List<string>();

                m_OffsetIndices = new Dictionary<string, int>();
                // -1 means that no offset session is open and that no index has been reached yet.
                m_OffsetBaseElementIndex = -1;
                m_MaxAccessedElementIndex = -1;
            }

            public string RepeatData
            {
                get { return m_RepeatData; }
            }

            public XElement[] RepeatElements
            {
                get { return m_RepeatElements; }
            }

            public XElement GetCurrentRepeatElement()
            {
                if (m_RepeatElements == null)
                {
                    return null;
                }
                // Null before index 0 or past the last element, and always null for an empty
                // array.
                if (m_CurrentElementIndex < 0 || m_RepeatElements.Length <= m_CurrentElementIndex)
                {
                    return null;
                }
                return m_RepeatElements[m_CurrentElementIndex];
            }

            public bool SetCurrentRepeatElement(XElement repeatElement)
            {
                if (m_RepeatElements != null)
                {
                    for (int index = 0; index < m_RepeatElements.Length; ++index)
                    {
                        if (object.ReferenceEquals(repeatElement, m_RepeatElements[index]))
                        {
                            m_CurrentElementIndex = index;
                            if (m_CurrentElementIndex > m_MaxAccessedElementIndex)
                            {
                                m_MaxAccessedElementIndex = m_CurrentElementIndex;
                            }
                            return true;
                        }
                    }
                }
                return false;
            }

            public void NextRepeatElement()
            {
                // There is no upper bound, so the index can go beyond the last element.
                m_CurrentElementIndex++;
                if (m_CurrentElementIndex > m_MaxAccessedElementIndex)
                {
                    m_MaxAccessedElementIndex = m_CurrentElementIndex;
                }

                // Clearing the list lets every data XPath be read once more at the new index.
                m_RetrievedDataXPaths.Clear();
            }

            public bool IsReachedEndOfData()
            {
                if (m_RepeatElements == null)
                {
                    return true;
                }
                // True on the last element or beyond it, and for an empty array (Length - 1 = -1,
                // which is <= 0). Example: with 3 elements and index 2, 2 <= 2 gives true.
                return (m_RepeatElements.Length - 1 <= m_CurrentElementIndex);
            }

            public bool IsRetrievedDataXPath(string dataXPath)
            {
                dataXPath = dataXPath.ToLower();
                return m_RetrievedDataXPaths.Contains(dataXPath);
            }

            public void SetRetrievedDataXPath(string dataXPath)
            {
                dataXPath = dataXPath.ToLower();
                if (!m_RetrievedDataXPaths.Contains(dataXPath))
                {
                    m_RetrievedDataXPaths.Add(dataXPath);
                }
            }

            public void ClearRetrievedDataXPaths()
            {
                m_RetrievedDataXPaths.Clear();
            }

            public void StartOffsetIndexAccess()
            {
                m_OffsetBaseElementIndex = m_CurrentElementIndex;
                // Resetting the maximum to -1 lets EndOffsetIndexAccess move the cursor only if
                // the cursor was moved during the session.
                m_MaxAccessedElementIndex = -1;
                m_OffsetIndices.Clear();
            }

            public void EndOffsetIndexAccess()
            {
                // Example: base 2, and controls with offsets 0 and 1 move the cursor to 2 and 3.
                // End then leaves the cursor at 3.
                if (m_MaxAccessedElementIndex >= 0)
                {
                    m_CurrentElementIndex = m_MaxAccessedElementIndex;
                }
                m_OffsetBaseElementIndex = -1;
                m_MaxAccessedElementIndex = -1;
                m_OffsetIndices.Clear();
            }

            public void SetOffsetIndex(string ctrlID, int offsetIndex)
            {
                if (m_OffsetIndices.ContainsKey(ctrlID))
                {
                    m_OffsetIndices[ctrlID] = offsetIndex;
                }
                else
                {
                    m_OffsetIndices.Add(ctrlID, offsetIndex);
                }
            }

            public bool MoveCurrentForControl(string ctrlID)
            {
                if (m_OffsetIndices.ContainsKey(ctrlID))
                {
                    // Example: base 4 and offset 2 give index 6. The index is not range-checked,
                    // so GetCurrentRepeatElement may then return null.
                    m_CurrentElementIndex = m_OffsetBaseElementIndex + m_OffsetIndices[ctrlID];
                    if (m_CurrentElementIndex > m_MaxAccessedElementIndex)
                    {
                        m_MaxAccessedElementIndex = m_CurrentElementIndex;
                    }
                    return true;
                }
                return false;
            }
        }
    }
}
