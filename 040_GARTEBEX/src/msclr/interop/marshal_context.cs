/*
 * Collects objects in _clean_up_list; on Dispose, it disposes each entry that implements
 * IDisposable, in list order, and ignores entries of other types.
 */
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace msclr.interop
{
    internal class marshal_context : IDisposable
    {
        /// <summary>
        /// Destroy walks this list from first to last and does not remove entries.
        /// </summary>
        internal readonly LinkedList<object> _clean_up_list = new LinkedList<object>();

        public marshal_context()
        {
        }

        private void Destroy()
        {
            LinkedList<object>.Enumerator enumerator;
            enumerator = _clean_up_list.GetEnumerator();
            // An empty list skips the loop; otherwise the do-while visits every node once.
            if (enumerator.MoveNext())
            {
                do
                {
                    IDisposable disposable;
                    disposable = enumerator.Current as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                } while (enumerator.MoveNext());
            }
            GC.KeepAlive(obj: this);
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Cleanup runs only when disposing is true, which the public Dispose always passes.
            if (disposing)
            {
                Destroy();
            }
        }

        public void Dispose()
        {
            Dispose(disposing: true);
            GC.SuppressFinalize(obj: this);
            GC.KeepAlive(obj: this);
        }

        /// <summary>
        /// A nested type with no members beyond an empty constructor.
        /// </summary>
        public class MarshalContextToken
        {
            public MarshalContextToken()
            {
            }
        }
    }
}
