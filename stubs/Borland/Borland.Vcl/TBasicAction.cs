// Stand-in for the Delphi for .NET runtime (Borland.Vcl, Classes unit): an action a component may carry out.
namespace Borland.Vcl
{
    public class TBasicAction : System.ComponentModel.Component
    {
        public event TNotifyEvent OnExecute;

        /// <summary>Runs OnExecute; true when there was a handler.</summary>
        public virtual bool Execute()
        {
            if (OnExecute == null) return false;
            OnExecute(this);
            return true;
        }
    }
}
