/*
 * Temporarily swaps a project and a matrix into DebugUtil's static fields, restoring the earlier
 * values on Reset or Dispose so a using block scopes the change.
 */
using System;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Geometry;

namespace GARTEBEX.UI.Commands.TargetExtraction
{
    internal class DebugSetter : IDisposable
    {
        bool hasSet = false;
        IProject bkupProject;
        Matrix4D bkupU2WMtrx;
        public DebugSetter(IProject project, Matrix4D u2wMtrx)
        {
            Set(project, u2wMtrx);
        }

        public void Set(IProject project, Matrix4D u2wMtrx)
        {
            // Restoring first means a second Set saves DebugUtil's original values, not this
            // object's own.
            Reset();
            bkupProject = DebugUtil.m_Project;
            hasSet = true;
            DebugUtil.m_Project = project;
            bkupU2WMtrx = DebugUtil.m_U2WMtrx;
            DebugUtil.m_U2WMtrx = u2wMtrx;
        }

        public void Reset()
        {
            // Without this guard, a repeated Reset would write nulls.
            if (hasSet)
            {
                DebugUtil.m_Project = bkupProject;
                bkupProject = null;
                DebugUtil.m_U2WMtrx = bkupU2WMtrx;
                bkupU2WMtrx = null;
                hasSet = false;
            }
        }

        public void Dispose()
        {
            Reset();
        }
    }
}
