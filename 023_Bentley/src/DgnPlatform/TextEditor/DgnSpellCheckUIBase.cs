/*
 * Defines the abstract base for a spell-check UI element: derived controls implement
 * BeginSpellCheck and GetCurrentWord and report progress through four bubbling routed events (bad
 * word found, word changed, completed, close requested), which any ancestor element can handle.
 * The host passed to the constructor is kept in a protected field for derived classes to use.
 * Disposal follows the standard pattern: the public Dispose forwards to an overridable
 * Dispose(bool) hook.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;

namespace Bentley.DgnPlatform.TextEditor
{
    /// <summary>
    /// Interface class defining the runtime UI element for performing spell checking over MicroStation text or active text nodes.
    /// </summary>
    public abstract class DgnSpellCheckUIBase : SingleChildFrameworkElement, IDisposable
    {
        /// <summary>
        /// Host supplied at construction; it is stored as given, with no null check here.
        /// </summary>
        protected IDgnSpellCheckUIHost m_host;

        //********************************************************************************
        // Public methods
        //********************************************************************************
        public DgnSpellCheckUIBase(IDgnSpellCheckUIHost b)
        {
            m_host = b;
        }


        //********************************************************************************
        // Public methods
        //********************************************************************************
        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool BeginSpellCheck();


        //********************************************************************************
        // Public methods
        //********************************************************************************
        public abstract ValueType GetCurrentWord();



        /// <summary>
        /// Registered once per type during static initialization. Bubble routing means that raising
        /// the event on this element runs handlers here first, then on each ancestor in the element
        /// tree.
        /// </summary>
        public static readonly RoutedEvent BadWordFoundEvent = EventManager.RegisterRoutedEvent("BadWordFound", RoutingStrategy.Bubble, typeof(EventHandler<BadWordFoundEventArgs>), typeof(DgnSpellCheckUIBase));
        public static readonly RoutedEvent WordChangedEvent = EventManager.RegisterRoutedEvent("WordChanged", RoutingStrategy.Bubble, typeof(EventHandler<WordChangedEventArgs>), typeof(DgnSpellCheckUIBase));
        /// <summary>
        /// The completed and close events carry plain RoutedEventArgs, while the other two use
        /// their own argument types.
        /// </summary>
        public static readonly RoutedEvent SpellCheckCompletedEvent = EventManager.RegisterRoutedEvent("SpellCheckCompleted", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(DgnSpellCheckUIBase));
        public static readonly RoutedEvent CloseRequestedEvent = EventManager.RegisterRoutedEvent("CloseRequested", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(DgnSpellCheckUIBase));

        /// <summary>
        /// The CLR event wrappers keep handlers in the element's routed-event handler store through
        /// AddHandler and RemoveHandler rather than in a delegate field, so subscribing with += is
        /// equivalent to calling AddHandler with the matching RoutedEvent.
        /// </summary>
        public event EventHandler<BadWordFoundEventArgs> BadWordFound
        {
            add
            {
                AddHandler(BadWordFoundEvent, value);
            }
            remove
            {
                RemoveHandler(BadWordFoundEvent, value);
            }
        }
        public event EventHandler<WordChangedEventArgs> WordChanged
        {
            add
            {
                AddHandler(WordChangedEvent, value);
            }
            remove
            {
                RemoveHandler(WordChangedEvent, value);
            }
        }
        public event RoutedEventHandler SpellCheckCompleted
        {
            add
            {
                AddHandler(SpellCheckCompletedEvent, value);
            }
            remove
            {
                RemoveHandler(SpellCheckCompletedEvent, value);
            }
        }
        public event RoutedEventHandler CloseRequested
        {
            add
            {
                AddHandler(CloseRequestedEvent, value);
            }
            remove
            {
                RemoveHandler(CloseRequestedEvent, value);
            }
        }

        /// <summary>
        /// Overridable cleanup hook that does nothing in the base; the flag is true when called
        /// from the public Dispose.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool b)
        {
            return;
        }
        public void Dispose()
        {
            Dispose(true);
            // Tells the runtime not to finalize this instance once it has been disposed
            // explicitly.
            GC.SuppressFinalize(this);
            return;
        }
    }
}
