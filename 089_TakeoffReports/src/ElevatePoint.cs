/*
 * Gathers text entities and spots, links each spot to a text, and reads an elevation for a spot
 * from the numeric lines of its text. All methods share three fields: the text list, the spot list
 * and the prefix/suffix groups. The assignment, pruning and elevation methods only read what
 * AddText, AddPrefixSuffix, AddSpot or CreateSpotsFromText have already put there. When there are
 * several prefix/suffix groups, the group marked selected decides which line of a multi-line text
 * gives the number. That group's vertical offset is added when the constructor flag is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Geometry.PolySeg;

namespace Takeoff.Reports
{
    public class ElevatePoint
    {
        /// <summary>
        /// When true, Elevation adds the matched group's vertical offset to the number read from
        /// the text.
        /// </summary>
        private bool UseVerticalOffset;



        public ElevatePoint(bool bUseVerticalOffset)
        {
            UseVerticalOffset = bUseVerticalOffset;     
        }

        /// <summary>
        /// Empties all three collections so the instance can be refilled, and keeps the
        /// vertical-offset flag.
        /// </summary>
        public void Clear()
        {
            m_liText.Clear();
            m_PrefixSuffix.Clear();
            m_liSpots.Clear();
        }

        public List<Spot> Spots
        {
            get
            {
                return m_liSpots;
            }
        } 

        public TextPrefixSuffix PrefixSuffix
        {
            get
            {
                return m_PrefixSuffix;
            }
        }

        public List<TextInfo> Text
        {
            get
            {
                return m_liText;
            }
        }

        /// <summary>
        /// Linear search that returns the first text whose entity has this serial number, or null
        /// when none matches.
        /// </summary>
        public  TextInfo FindTextInfo(uint serialNo)
        {
            foreach (TextInfo text in m_liText)
            {
                if (serialNo == text.Text.SerialNumber)
                {
                    return text;
                }
            }
            return null;
        }

        // get line
        public TextLine SelectedLine(TextInfo text,out double verticalOffset)
        {
            // The offset stays 0 unless a selected group matches one of the lines.
            verticalOffset = 0.0;

            if(m_PrefixSuffix == null || text == null)
            {
                return null;
            }

            // With one group or none, the first valid numeric line is taken, or null when the text
            // has none.
            if(m_PrefixSuffix.Count <= 1)
            {
                return GetLine(text); 
            }

            // The counter advances before the validity test, so the index passed to Find is the
            // line's position among all lines. Example: for lines "abc" and "12.5", the numeric
            // line is looked up with index 1.
            int   iCount = -1;

            using(IEnumerator<TextLine> ptextLine = text.TextLines.GetEnumerator())
            {
                while(ptextLine.MoveNext())
                {
                    TextLine textLine = ptextLine.Current;

                    iCount = iCount + 1;
                    if(textLine.IsValidNumber == false)
                        continue;

                    PPPrefix  prefiSuffix =  m_PrefixSuffix.Find(textLine.Prefix,textLine.Suffix,iCount);

                    if( prefiSuffix == null)   
                        continue;

                    if(prefiSuffix.Selected == false)
                        continue;

                    verticalOffset = prefiSuffix.VerticalOffset;

                    return textLine;
                }
            }

            return null;
        }

        public TextLine GetLine(TextInfo text)
        {
            if(text == null)
            {
                return null;
            }

            if(text.TextLines.Count <= 0)
            {
                return null;
            }


            // After this pass the counter equals the number of valid numeric lines minus one. It
            // is -1 when there are none and 0 when there is exactly one.
            int                iCount = -1;
            TextLine           textLineFirst = null;

            // find first
            using(IEnumerator<TextLine> ptextLine = text.TextLines.GetEnumerator())
            {
                while(ptextLine.MoveNext())
                {
                    TextLine textLine = ptextLine.Current;

                    if(textLine.IsValidNumber == false)
                        continue;

                    iCount = iCount + 1;                               

                    if(textLineFirst == null)
                    {
                        textLineFirst = textLine;
                    }


                }
            }


            // A text with exactly one numeric line returns it without consulting the groups.
            if (iCount == 0)
            {
                return textLineFirst;
            }

            if(m_PrefixSuffix == null || m_PrefixSuffix.Count <= 1)
            {
                return textLineFirst; 
            }



            // This second pass matches SelectedLine's loop, indexing every line, but it does not
            // report an offset.
            iCount = -1;

            //find selected
            using(IEnumerator<TextLine> ptextLine = text.TextLines.GetEnumerator())
            {
                while(ptextLine.MoveNext())
                {
                    TextLine textLine = ptextLine.Current;

                    iCount = iCount + 1;
                    if(textLine.IsValidNumber == false)
                        continue;

                    PPPrefix  prefiSuffix =  m_PrefixSuffix.Find(textLine.Prefix,textLine.Suffix,iCount);

                    if( prefiSuffix == null)   
                        continue;

                    if(prefiSuffix.Selected == false)
                        continue;

                    return textLine;
                }
            }

            return null;

        }

        /// <summary>
        /// Discards the vertical offset for callers that only need the line.
        /// </summary>
        public TextLine SelectedLine(TextInfo text)
        {
            double   verticalOffset;

            return SelectedLine(text,out verticalOffset);

        }

        /// <summary>
        /// The explicit cast throws if the entity does not also implement the horizontal polyseg
        /// interface. With no spots the method returns false before any polyseg is computed.
        /// </summary>
        public bool CheckIntersection(Brimeto.Vce.Interfaces.SnapIn.IPolyseg  entity)
        {
            if( m_liSpots.Count <= 0)
            {
                return false;
            }

            PolySeg    polySeg = ( (Brimeto.Vce.Interfaces.SnapIn.IHorizontalPolyseg)entity).ComputePolySeg();

            if(polySeg == null)
            {
                return false;
            }

            using ( IEnumerator<Spot> ptext = m_liSpots.GetEnumerator())
            {
                while ( ptext.MoveNext())
                {
                    // Stops at the first spot whose AddCross reports true, so later spots are not
                    // offered this entity.
                    if ( ptext.Current.AddCross(entity,polySeg))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        public bool	AddPrefixSuffix(TextInfo text)
        {
            return m_PrefixSuffix.Add(text);
        }

        public  void    AddText(TextInfo text)
        {
            m_liText.Add(text);
        }

        public void AddSpot(Spot spot)
        {
            m_liSpots.Add(spot);
        }

        /// <summary>
        /// With fewer than four spots, no close-spot pairing is done.
        /// </summary>
        public void CheckSameText()
        {
            if (m_liSpots.Count < 4)
            {
                return;
            }

            Dictionary<uint, List<int>> dic = new Dictionary<uint, List<int>>();
            int iCount = 0;
            for (int ii = 0; ii < m_liSpots.Count; ii++)
            {
                Spot spot = m_liSpots[ii];
                if (spot == null)
                {
                    continue;
                }

                if (spot.Text == null || spot.Text.Text == null)
                {
                    continue;
                }

                uint no = spot.Text.Text.SerialNumber;
                if (dic.ContainsKey(no))
                {
                    List<int> list = dic[no];
                    if (!list.Contains(ii))
                    {
                        list.Add(ii);
                        dic[no] = list;
                    }
                }
                else
                {
                    List<int> list = new List<int>();
                    list.Add(ii);
                    dic.Add(no, list);
                }

                no = 0;
                if (spot != null)
                {
                    if (spot.Text != null)
                    {
                        if (spot.Text.Text != null)
                        {
                            no = spot.Text.Text.SerialNumber;
                        }
                    }
                }
            }

            int iMax = m_liSpots.Count;
            // Each spot takes as its CloseSpot every other spot whose Text compares equal, so the
            // last such spot in list order wins. Example: if spots 0, 1 and 2 share a text, then
            // 0→2, 1→2 and 2→1.
            for (int jj = 0; jj < iMax; jj++)
            {
                Spot spot1 = m_liSpots[jj];

                for (int kk = 0; kk < iMax; kk++)
                {
                    Spot spot2 = m_liSpots[kk];

                    if ((jj != kk) && (spot1 != spot2))
                    {
                        if (spot1.Text == spot2.Text)
                        {
                            spot1.CloseSpot = spot2;

                            iCount++;
                        }
                    }
                }
            }

            // Only spots that found a partner run their distance check.
            foreach (Spot spot in m_liSpots)
            {
                if (spot.CloseSpot != null) spot.CheckDistance();
            }
        }


        /// <summary>
        /// Falls back to the spot's next text when its own text yields no line, and returns 0 when
        /// neither does. A NaN reading also becomes 0. Example: a line reading 101.25 with a group
        /// offset of 0.5 and the flag set gives 101.75.
        /// </summary>
        public double Elevation(Spot spot)
        {
            double              verticalOffset = 0.0;

            TextLine textLine = SelectedLine(spot.Text,out verticalOffset);

            if(textLine == null)
            {
                textLine = SelectedLine(spot.TextNext,out verticalOffset);
                if(textLine == null)
                {
                    return 0.0;
                }
            }


            double              Elevation = textLine.Elevation;

            Elevation =  (Double.IsNaN(Elevation)) ? 0.0f : Elevation;

            if(UseVerticalOffset)
            {
                Elevation = Elevation + verticalOffset;
            }

            return Elevation;
        }

        /// <summary>
        /// Only block-reference spots are handled. The first attribute serial that matches a
        /// collected text sets the spot's text, and spots with no match are left as they were.
        /// </summary>
        public void AssignTextBlock()
        {   

            using( IEnumerator<Spot> pspot = m_liSpots.GetEnumerator() )
            {
            
                while( pspot.MoveNext() )
                {
                    Spot spot = pspot.Current;

                    Brimeto.Vce.ForeignCad.BlockReference block = spot.Entity as Brimeto.Vce.ForeignCad.BlockReference;
                    if(block == null)
                    {
                        continue;
                    }

                    IReadOnlyList<uint> AttributeList = block.AttributeList;
                    if( AttributeList == null)
                    {
                        continue;
                    }

                    if(AttributeList.Count <= 0)
                    {
                        continue;
                    }   


                    using( IEnumerator<uint>  puno = AttributeList.GetEnumerator() )
                    {

                        while ( puno.MoveNext() )
                        {
                            uint no = puno.Current;
                            TextInfo textInfo = FindTextInfo(no);
                            if(textInfo != null)
                            {
                                spot.SetTextInfo(textInfo);
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Every spot is offered every text that has a usable numeric line, so the work grows as
        /// spots × texts. GetLine is recomputed for each pair, and Spot.CheckDistance decides what
        /// each spot keeps.
        /// </summary>
        public void AssignText()
        {

            using( IEnumerator<Spot> pspot = m_liSpots.GetEnumerator() )
            {
            
                while( pspot.MoveNext() )
                {
                    Spot spot = pspot.Current;           

                    using( IEnumerator<TextInfo> presult = m_liText.GetEnumerator() )
                    {

                        while ( presult.MoveNext() )
                        {
                            TextInfo result = presult.Current;
                            if(GetLine(result) != null)
                            {
                                spot.CheckDistance(result);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Appends one spot per collected text to the existing spot list, so calling it twice
        /// doubles the spots.
        /// </summary>
        public  void CreateSpotsFromText()
        {
            using ( IEnumerator<TextInfo> ptext = m_liText.GetEnumerator())
            {
                while  ( ptext.MoveNext())
                {
                    m_liSpots.Add(new Spot(SpotIndicator.eNorthArrow,ptext.Current));
                }
            }
        }

        /// <summary>
        /// Acts only on 4 to 11 spots inclusive and returns 0 otherwise. A spot is marked when any
        /// later spot is its duplicate, so the last member of each duplicate group survives.
        /// Example: if spot 0 duplicates spot 2, index 0 is removed and spot 2 is kept.
        /// </summary>
        public int RemoveDuplicate()
        {
            int        Count = m_liSpots.Count;


            if(Count < 4)
            {
                return 0;
            }
            if(Count > 11)
            {
                return 0;
            }

            List<int>  deleteIndex = new List<int>();

            for(int ii = 0; ii < m_liSpots.Count - 1; ii++)
            {
                 Spot sp1 = m_liSpots[ii];

                for(int jj = ii  + 1; jj < m_liSpots.Count; jj++)
                {
                    if (sp1.IsDuplicate(m_liSpots[jj]))
                    {
                        if(deleteIndex.Contains(ii) == false)
                        {
                            deleteIndex.Add(ii);
                        }
                     }
                }

            }
            if(deleteIndex.Count <= 0)
            {
                return 0;
            }

            // The marked indices are in ascending order, so removing from the end keeps the
            // earlier indices valid while the list shrinks.
            for(int jj = deleteIndex.Count - 1; jj >= 0; jj--)
            {
                 m_liSpots.RemoveAt(deleteIndex[jj]);
            }

            return deleteIndex.Count;

        }

        /// <summary>
        /// Texts searched by serial number and offered to spots.
        /// </summary>
        private  List<TextInfo>                  m_liText = new  List<TextInfo>();
        /// <summary>
        /// Spots whose text, close spot and elevation the methods above work out.
        /// </summary>
        private  List<Spot>                      m_liSpots = new List<Spot>();
        /// <summary>
        /// Prefix/suffix groups that choose which line of a multi-line text is read.
        /// </summary>
        private  TextPrefixSuffix                m_PrefixSuffix = new TextPrefixSuffix();

    }
}
