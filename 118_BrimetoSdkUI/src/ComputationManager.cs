namespace Brimeto.Sdk.UI {
	using System.Reflection;
	using System.Reflection.Emit;
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Diagnostics;
	using Brimeto.DiskIO;
	using Brimeto.Vce.Core;
	using Brimeto.Vce.Interfaces;
	using Brimeto.Sdk.Interfaces.UI;

	/// <summary>Represents the computation manager.</summary>
	/// <remarks>
	///  Use this takes to provide a central manager for computations.
	///  It provides information such as the available computations and the current list of selected computations.
	///  This also provides entry points for other developers to access and manipulate computations.
	/// </remarks>
	/// <example>
	///  <para>These examples provide ways that you can edit the computations of the computation manager.</para>
	///  <para>This code example initializes the computation manager and then adds a custom computation:</para>
	///  <code language="c#">
	/// Brimeto.Sdk.UI.ComputationManager.Initialize();
	/// Brimeto.Sdk.UI.ComputationManager.AddCustomComputation(new Brimeto.Sdk.UI.SurfaceNameComputer());
    /// </code>
	///  <code language="vb">
	/// Brimeto.Sdk.UI.ComputationManager.Initialize()
	/// Brimeto.Sdk.UI.ComputationManager.AddCustomComputation(new Brimeto.Sdk.UI.SurfaceNameComputer())
	/// </code>
	/// </example>
	public sealed class ComputationManager {
		private IClientSupport _IClientSupport;
		/// <summary>Constructs an instance of <see cref="ComputationManager" />.</summary>
		private ComputationManager() {
			this._IClientSupport = ((IManageLifetimeScope) Server.TheServer).ServiceProvider.GetService(typeof(IClientSupport)) as IClientSupport;
		}
		#region members
		// This rountines is used to start over and re-scan all assemblies
		/// <summary>Initializes this object.</summary>
		public static void Initialize() {
			// Delete everything and start over
			_allAssembly.Clear(); 
			_availableComputations.Clear(); 
			_selectedComputations.Clear();
			_computations.Clear();
			_activeComputations.Clear();

			InitializeSelectedComputations();

			// Now search for other assemblies that need to be scanned, especially plug-in 
			// computations
			foreach(string name in ConfigurationHelper.GetSection<System.Collections.Generic.List<string>>("Brimeto.Ui.SnapIn.ComputationAssemblies", (Assembly) null)) {
				ScanAssembly(name);
			}
		}
		// assemblyName should be the fully qualified name or be findable by an Assembly.Load
		/// <summary>Scans the assembly.</summary>
		/// <param name="assemblyName">Name of the assembly.</param>
		public static void ScanAssembly(string assemblyName) {
			Assembly assembly;
			try {
				assembly = Assembly.Load(assemblyName);
			}
			catch(System.IO.FileNotFoundException) {
				Trace.WriteLine("Scanned assembly \"" + assemblyName + "\" could not be loaded"); 
				return;
			}
			catch(BadImageFormatException) {
				Trace.WriteLine("Scanned assembly \"" + assemblyName + "\" could not be loaded"); 
				return;
			}
			catch(System.Security.SecurityException) {
				Trace.WriteLine("Scanned assembly \"" + assemblyName + "\" could not be loaded"); 
				return;
			}
			ScanAssembly(assembly);
		}
		/// <summary>Scans the assembly.</summary>
		/// <param name="assembly">The assembly.</param>
		public static void ScanAssembly(Assembly assembly) {
			global::Brimeto.Vce.Interfaces.ApplicationArchitecture.ImplementationLevelAttribute.CheckAssemblyLevel(assembly, global::Brimeto.Vce.Interfaces.ApplicationArchitecture.ImplementationLevel.L2);
			if(_allAssembly.ContainsKey(assembly)) {
				System.Diagnostics.Trace.WriteLineIf(_ts.TraceInfo, string.Format("Assembly {0} has already been scanned", assembly.FullName), "Brimeto.Ui.ComputationManager.ScanAssembly");
				return;
			}
			_allAssembly.Add(assembly, null);
			Type[] types = assembly.GetTypes();
			for(int i = 0; i < types.Length; i++) {
				Type type = types[i];
				Trace.WriteLineIf(_ts.TraceVerbose, string.Format("Type {0}", type.FullName), "Brimeto.Ui.ComputationManager.ScanAssembly");
				if(!type.IsDefined(typeof (ComputationAttribute), false)) {
					Trace.WriteLineIf(_ts.TraceVerbose, string.Format("Type {0} does not define a Computation attribute", type.FullName), "Brimeto.Ui.ComputationManager.ScanAssembly");
					continue;
				}
				if(!type.IsClass) {
					System.Diagnostics.Trace.WriteLineIf(_ts.TraceError, string.Format("Computation attribute on type {0} is not a class", type.FullName), "Brimeto.Ui.ComputationManager.ScanAssembly");
					continue;
				}
				if(type.IsAbstract) {
					Trace.WriteLineIf(_ts.TraceError, string.Format("Type {0} has a Computation attribute but it is abstract so it cannot be instantiated", type.FullName), "Brimeto.Ui.ComputationManager.ScanAssembly");
					continue;
				}
				if(!typeof (IComputation).IsAssignableFrom(type)) {
					Trace.WriteLineIf(_ts.TraceError, string.Format("Type {0} has a Computation attribute but does not implement IComputation", type.FullName), "Brimeto.Ui.ComputationManager.ScanAssembly");
					continue;
				}
				try {
					AddAvailableComputation((IComputation) Activator.CreateInstance(type));
				}
				catch(TargetInvocationException) {
					Trace.WriteLineIf(_ts.TraceError, string.Format("Type {0}'s constructor threw an exception", type.FullName), "Brimeto.Ui.ComputationManager.ScanAssembly");
				}
				catch(MissingMethodException) {
					Trace.WriteLineIf(_ts.TraceError, string.Format("Type {0} does not define an empty constructor", type.FullName), "Brimeto.Ui.ComputationManager.ScanAssembly");
				}
				catch(MethodAccessException) {
					Trace.WriteLineIf(_ts.TraceError, string.Format("Type {0}'s null constructor is not callable", type.FullName), "Brimeto.Ui.ComputationManager.ScanAssembly");
				}
			}
		}
		private static TraceSwitch _ts = new TraceSwitch("Brimeto.Ui.SnapIn.ComputationManagerTS", "This TraceSwitch displays the messages from the Brimeto.Ui.ComputationManager class.");
		// 'all assemblies' Hashtable is loaded all the time
		private static Hashtable _allAssembly = new Hashtable();
		// Registers the built-in computations, then selects either the computations the user
		// had chosen earlier or the default ones
		private static void InitializeSelectedComputations() {
			IComputation[] defaults = new IComputation[] {
				new PositionComputer(),
				new StationOffsetComputer(),
				new ElevationComputer(),
				new EndAreaComputer()
			};
			foreach(IComputation computation in defaults) {
				AddAvailableComputation(computation);
			}
			AddAvailableComputation(new SlopeComputer());
			AddAvailableComputation(new SurfaceNameComputer());
			AddAvailableComputation(new LatLongComputer());
			AddAvailableComputation(new DirectionDistanceComputer());
			AddAvailableComputation(new DeltaXYComputer());
			AddAvailableComputation(new AlignmentNameComputer());
			System.Collections.IList list = AvailableComputations;

			if(OptionsManager.GetBool("Brimeto.Ui.SnapIn.UseDefaults", false)) {
				// use what the user had selected
				System.Collections.ArrayList selectedComputations = new System.Collections.ArrayList();
				foreach(IComputation computation in list) {
					if(!OptionsManager.GetBool("Brimeto.Ui.SnapIn.UseDefaults." + computation.ItemText, false)) {
						// The user did not select this computation so don't add it
						continue;
					}
					selectedComputations.Add(computation);
				}
				SetSelectedComputations(selectedComputations);
				return;
			}

			// Nothing was selected yet so select the default computations
			SetSelectedComputations(defaults);
		}
		#region AddingComputations
		/// <summary>Adds the available computation.</summary>
		/// <param name="computation">The computation.</param>
		public static void AddAvailableComputation(IComputation computation) {
			_availableComputations.Add(new ComputationContainer(computation, true));
		}
		/// <summary>Adds the custom computation.</summary>
		/// <param name="computation">The computation.</param>
		public static void AddCustomComputation(IComputation computation) {
			_customComputations.Add(new ComputationContainer(computation, false));
			RecomputeSelectedComputations();
		}
		/// <summary>Removes the custom computation.</summary>
		/// <param name="computation">The computation.</param>
		public static void RemoveCustomComputation(IComputation computation) {
			for(int i = 0; i < _customComputations.Count; i++) {
				if(computation == _customComputations[i].Computer) {
					_customComputations.RemoveAt(i);
					RecomputeSelectedComputations();
					return;
				}
			}
		}
		#endregion
		#region Querying Computations
		private static System.Collections.Generic.List<ComputationContainer> _availableComputations = new System.Collections.Generic.List<ComputationContainer>();
		private static System.Collections.Generic.List<ComputationContainer> _selectedComputations = new System.Collections.Generic.List<ComputationContainer>();
		private static System.Collections.Generic.List<ComputationContainer> _customComputations = new System.Collections.Generic.List<ComputationContainer>();
		private static System.Collections.Generic.List<ComputationContainer> _computations = new System.Collections.Generic.List<ComputationContainer>();
		private static System.Collections.Generic.List<IComputation> _activeComputations = new System.Collections.Generic.List<IComputation>();
		/// <summary>Gets the available computations.</summary>
		/// <value>The computations that available for use.</value>
		public static System.Collections.IList AvailableComputations {
			get {
				return CreateCollection(_availableComputations);
			}
		}
		/// <summary>Gets the selected computations.</summary>
		/// <value>A <see cref="IList" /> that contains only selected computations.</value>
		public static System.Collections.IList SelectedComputations {
			get {
				return CreateCollection(_selectedComputations);
			}
		}
		/// <summary>Gets the custom computations.</summary>
		/// <value>A <see cref="IList" /> containing only custom computations.</value>
		public static System.Collections.IList CustomComputations {
			get {
				return CreateCollection(_customComputations);
			}
		}
		// _availableComputations is private so we need to return something for the AvailableComputations property
		private static System.Collections.IList CreateCollection(System.Collections.Generic.ICollection<ComputationContainer> input) {
			System.Collections.ArrayList list = new System.Collections.ArrayList(input.Count);
			foreach(ComputationContainer container in input) {
				list.Add(container.Computer);
			}
			// Sort
			list.Sort(new Comparer());
			return list;
		}
		private class Comparer : System.Collections.IComparer {
			// Sort by relative position
			public int Compare(object a, object b) {
				IComputation left = (IComputation) a;
				IComputation right = (IComputation) b;
				if(left.RelativeOrder < right.RelativeOrder) {
					return -1;
				}
				if(left.RelativeOrder > right.RelativeOrder) {
					return 1;
				}
				return 0;
			}
		}
		private class ComputationContainer : System.IComparable {
			private IComputation _computer;
			private bool _available;

			public ComputationContainer(IComputation computer, bool available) {
				_computer = computer;
				_available = available;
			}

			public IComputation Computer {
				get {
					return _computer;
				}
			}

			// Sort by relative position
			public int CompareTo(object obj) {
				ComputationContainer other = obj as ComputationContainer;
				if(other == null) {
					throw new ArgumentException();
				}
				return _computer.RelativeOrder - other.Computer.RelativeOrder;
			}
		}
		#endregion
		#region Setting Computations
		/// <summary>
		/// Set user options to indicate what computations the user has enabled in
		/// the user interface.
		/// </summary>
		/// <param name="selected">Set this to a list of the computations the user has selected.
		/// This must be an IList of items that had been returned from AvailableComputations property
		/// on an earlier calll to the computation manager.</param>
		public static void SetSelectedComputations(System.Collections.ICollection selected) {
			_selectedComputations.Clear();
			IComputation[] computations = new IComputation[selected.Count];
			selected.CopyTo(computations, 0);
			OptionsManager.SetValue("Brimeto.Ui.SnapIn.UseDefaults", true);
			foreach(ComputationContainer container in _availableComputations) {
				bool b = false;
				if(Contains(computations, container.Computer)) {
					// Add it to the list
					_selectedComputations.Add(container);
					b = true;
				}
				OptionsManager.SetValue("Brimeto.Ui.SnapIn.UseDefaults." + container.Computer.ItemText, b);
			}
			RecomputeSelectedComputations();
		}
		private static bool Contains(System.Collections.ICollection collection, object item) {
			foreach(object o in collection) {
				if(o == item) {
					return true;
				}
			}
			return false;
		}
		private static void RecomputeSelectedComputations() {
			_computations.Clear();
			foreach(ComputationContainer c in _selectedComputations) {
				_computations.Add(c);
			}
			foreach(ComputationContainer c in _customComputations) {
				_computations.Add(c);
			}
			_computations.Sort();
			NotifyChanged(-1);
		}

		#endregion
		#region Creating Computation
		/// <summary>
		///  Gets a value indicating whether the computation manager is actively in use.
		/// </summary>
		/// <value>
		///  If any client code (other than this computation manager) is using
		///  any of the services provided by the computation manager then
		///  this value is true. Otherwise it is false.
		///  If this is false then none of the values provided by the computation manager
		///  are actively being computed.
		/// </value>
		/// <remarks>
		///  If the values provided by the computation manager are of use and you want
		///  Brimeto SDK software to automatically keep them updated as needed then
		///  register for events. It is important that all the event handlers you register
		///  for events provided by the computation manager get unregistered when those
		///  event handlers are no longed needed. In other words - you do not want to
		///  leave an event handler registered for an event when you don't need it.
		///  This happens automatically when the computation manager determines that no
		///  clients are listening for its events. So be sure to do your part - which
		///  is <b>always</b> unregister as soon as possible when no longer needed.
		/// </remarks>
		public static bool InUse {
			get {
				return _updated != null;
			}
		}
		private static System.EventHandler _updated;
		/// <summary>Occurs when [updated].</summary>
		public static event System.EventHandler Updated {
			add {
				_updated += value;
				HookMouse();
				NotifyChanged(-1);
			}
			remove {
				_updated -= value;
				if(_updated == null) {
					UnhookMouse();
				}
			}
		}
		// Collects the computations that are affected by the changed property
		// and then tells the listeners
		private static void NotifyChanged(int atom) {
			if(InUse) {
				_activeComputations = new System.Collections.Generic.List<IComputation>();
				foreach(ComputationContainer container in _computations) {
					IComputation computation = container.Computer;
					if(computation.PropertyChanged(_computationProperties, atom)) {
						_activeComputations.Add(computation);
					}
				}
				NotifyChanged();
			}
		}
		private static void NotifyChanged() {
			if(IsNotified) {
				return;
			}
			IsNotified = true;
			if(_updated != null) {
				_updated(null, EventArgs.Empty);
			}
		}
		/// <summary>
		///	Enumerates the current values of the computations and returns them in a
		///	string matrix with one value per computation in the current position.
		/// </summary>
		/// <returns>Returns the <strong>Matrix</strong> or sets of values from calculations (e.g. end area).</returns>
		public static string[][] GetCurrentValues() {
			string[][] array;
			IsNotified = false;
			array = new string[_activeComputations.Count][];
			for(int i = 0; i < _activeComputations.Count; i++) {
				IViewBase sender;
				if(MousePosition != null) {
					sender = MousePosition.SendingView as IViewBase;
				} else {
					sender = null;
				}
				string[] ss;
				if((MousePosition != null) && (sender != null) && sender.Supports2DProjection) {
					ss = _activeComputations[i].ComputeLabeledValues(_computationProperties, MousePosition.SendingView, MousePosition.Position, MousePosition.CoordinateSystem);
					if(ss != null) {
						array[i] = ss;
						continue;
					}
					array[i] = new string[0];
					continue;
				}
				array[i] = new string[0];
			}
			if(array.Length != _activeComputations.Count) {
				array = GetCurrentValues();
			}
			return array;
		}
		private static void DoneWithComputations() {
			for(int i = 0; i < _activeComputations.Count; i++) {
				_activeComputations[i].MouseLeft();
			}
		}
		/// <summary>Determines whether [has mouse position].</summary>
		/// <returns>The value that indicates whether mouse position is available.</returns>
		public static bool HaveMousePosition() {
			return MousePosition != null;
		}
		// Hook into the mouse needed to make the computations function
		private static void OnMouseMove(IViewSupportsCursor sendingView, IMouseEventArgsAdapter e) {
			MousePosition = null;
			// ignore cursors not in modeler space
			global::Brimeto.Vce.Interfaces.SnapIn.ISpacialContainer renderedModel = ((IRenderedModel) sendingView).ViewContainer as global::Brimeto.Vce.Interfaces.SnapIn.ISpacialContainer;
			if(renderedModel == null) {
				return;
			}
			global::Brimeto.Vce.Geometry.Point3D mouse = ((IViewBase)sendingView).ConvertPageToProject(new global::Brimeto.Vce.Geometry.Point3D(e.X, e.Y));
			global::Brimeto.Vce.Interfaces.SnapIn.ICoordinateSystemDefinition definition = renderedModel.CoordinateSystemDefinition;
			MousePosition = new MousePosition(sendingView, mouse, definition);
			NotifyChanged();
		}
		private static void OnMouseLeave(IViewSupportsCursor sendingView, EventArgs e) {
			DoneWithComputations();
			MousePosition = null;
			NotifyChanged();
		}
		private static bool _hooked = false;
		private static void HookMouse() {
			if(!_hooked) {
				IGestureDispatcher gestureDispatcher = ((IManageLifetimeScope) Server.TheServer).ServiceProvider.GetService(typeof(IGestureDispatcher)) as IGestureDispatcher;
				gestureDispatcher.MouseMove += OnMouseMove;
				gestureDispatcher.MouseLeave += OnMouseLeave;
				_hooked = true;
			}
		}
		private static void UnhookMouse() {
			if(_hooked) {
				IGestureDispatcher gestureDispatcher = ((IManageLifetimeScope) Server.TheServer).ServiceProvider.GetService(typeof(IGestureDispatcher)) as IGestureDispatcher;
				gestureDispatcher.MouseMove -= OnMouseMove;
				gestureDispatcher.MouseLeave -= OnMouseLeave;
				_hooked = false;
			}
		}
		#endregion

		#region Property repository
		private static bool IsNotified = false;
		private static MousePosition MousePosition = null;
		private static System.Collections.ArrayList _properties = new System.Collections.ArrayList();
		private static PropertyDictionary _computationProperties = new PropertyDictionary(_properties);

		/// <summary>
		/// Sets a property. Properties are the way that some computations are able to communicate with
		/// each other or collaborate.
		/// </summary>
		/// <param name="atom">Specifies what property to set.</param>
		/// <param name="property">The value to set for the property.</param>
		public static void SetProperty(int atom, object property) {
			if(atom < 0 || atom > _maxAtom) {
				throw new ArgumentOutOfRangeException("atom", atom, "Use only ints retrieved by the AddAtom method.");
			}
			if(property == null) {
				throw new ArgumentNullException("property");
			}

			_properties[atom] = property;

			NotifyChanged(atom);
		}
		/// <summary>
		/// Unsets a property. 
		/// </summary>
		/// <param name="atom">Specifies which property to unset.</param>
		public static void UnsetProperty(int atom) {
			if(atom < 0 || atom > _maxAtom) {
				throw new ArgumentOutOfRangeException("atom", atom, "Use only ints retrieved by the AddAtom method.");
			}
			if(_properties[atom] != null) {
				_properties[atom] = null;
				NotifyChanged(atom);
			}
		}
		/// <summary>The dictionary of properties</summary>
		public static System.Collections.IDictionary Properties {
			get {
				return _computationProperties;
			}
		}
		private class PropertyDictionary : System.Collections.IDictionary {
			private System.Collections.ArrayList _arrayList;

			public PropertyDictionary(System.Collections.ArrayList arrayList) {
				_arrayList = arrayList;
			}
			bool System.Collections.IDictionary.IsReadOnly {
				get {
					return true;
				}
			}

			bool System.Collections.IDictionary.IsFixedSize {
				get {
					return true;
				}
			}

			object System.Collections.IDictionary.this[object key] {
				get {
					if(key == null) {
						throw new ArgumentNullException("key");
					}
					int i = (int) key;
					if(i < 0 || i >= _arrayList.Count) {
						return null;
					}
					return _arrayList[i];

				}
				set {
					throw new NotSupportedException("Create a new atom to define a new key. Assign the value using the computation manager's SetProperty method");
				}
			}

			System.Collections.ICollection System.Collections.IDictionary.Keys {
				get {
					System.Collections.ArrayList list = new System.Collections.ArrayList();
					for(int i = 0; i < _arrayList.Count; i++) {
						if(_arrayList[i] != null) {
							list.Add(i);
						}
					}
					return list;
				}
			}

			System.Collections.ICollection System.Collections.IDictionary.Values {
				get {
					System.Collections.ArrayList list = new System.Collections.ArrayList();
					for(int i = 0; i < _arrayList.Count; i++) {
						object o = _arrayList[i];
						if(o != null) {
							list.Add(o);
						}
					}
					return list;
				}
			}

			void System.Collections.IDictionary.Add(object key, object value) {
				throw new NotSupportedException("Create a new atom to define a new key so that you may also set its value");
			}

			void System.Collections.IDictionary.Clear() {
				throw new NotSupportedException("Cannot clear properties");
			}

			void System.Collections.IDictionary.Remove(object key) {
				throw new NotSupportedException("Cannot remove properties");
			}

			bool System.Collections.IDictionary.Contains(object key) {
				if(key == null) {
					throw new ArgumentNullException("key");
				}
				int i = (int) key;
				return _arrayList[i] != null;
			}

			public System.Collections.IDictionaryEnumerator GetEnumerator() {
				return new Enumerator(this);
			}

			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
				return GetEnumerator();
			}
			int System.Collections.ICollection.Count {
				get {
					int retVal = 0;
					foreach(object o in _arrayList) {
						if(o != null) {
							retVal++;
						}
					}
					return retVal;
				}
			}

			bool System.Collections.ICollection.IsSynchronized {
				get {
					return false;
				}
			}
			object System.Collections.ICollection.SyncRoot {
				get {
					return _arrayList;
				}
			}

			void System.Collections.ICollection.CopyTo(System.Array array, int index) {
				if(array == null) {
					throw new System.ArgumentNullException("array");
				}

				if(array.Rank != 1) {
					throw new System.ArgumentException("Only single dimensional arrays are supported for the requested action.", "array");
				}

				if(index < 0) {
					throw new System.ArgumentOutOfRangeException("index", index, "Argument must be non-negative");
				}

				if(index >= array.Length) {
					throw new System.ArgumentException("Index must be within the bounds of the supplied 'array' argument", "index");
				}

				int ecCount = ((System.Collections.ICollection) this).Count;

				if(ecCount > array.Length - index) {
					throw new System.ArgumentException("No room to copy", "array");
				}

				for(int ecIndex = 0; ecIndex < _arrayList.Count; ecIndex++) {
					if(_arrayList[ecIndex] != null) {
						array.SetValue(new System.Collections.DictionaryEntry(ecIndex, _arrayList[ecIndex]), index++);
					}
				}
			}
			private class Enumerator : System.Collections.IDictionaryEnumerator {
				private System.Collections.ArrayList _arrayList;
				private int _index = -1;

				public Enumerator(PropertyDictionary p) {
					if(p == null) {
						throw new System.ArgumentNullException("p");
					}
					_arrayList = p._arrayList;
				}

				void System.Collections.IEnumerator.Reset() {
					_index = -1;
				}
				object System.Collections.IEnumerator.Current {
					get {
						return ((System.Collections.IDictionaryEnumerator) this).Entry;
					}
				}
				bool System.Collections.IEnumerator.MoveNext() {
					while(true) {
						_index++;
						if(_index >= _arrayList.Count) {
							return false;
						}
						if(_arrayList[_index] != null) {
							return true;
						}
					}
				}
				System.Collections.DictionaryEntry System.Collections.IDictionaryEnumerator.Entry {
					get {
						if(_index < 0 || _index >= _arrayList.Count) {
							throw new System.InvalidOperationException("EnumNotStarted");
						}
						return new System.Collections.DictionaryEntry(_index, _arrayList[_index]);
					}
				}
				object System.Collections.IDictionaryEnumerator.Key {
					get {
						if(_index < 0 || _index >= _arrayList.Count) {
							throw new System.InvalidOperationException("EnumNotStarted");
						}
						return _index;
					}
				}
				object System.Collections.IDictionaryEnumerator.Value {
					get {
						if(_index < 0 || _index >= _arrayList.Count) {
							throw new System.InvalidOperationException("EnumNotStarted");
						}
						return _arrayList[_index];
					}
				}
			}
		}
		private static Dictionary<string,int> _atoms = new Dictionary<string,int>();
		private static int _maxAtom = -1;
		/// <summary>Adds a new property -- this is called an atom because you can think of it as
		/// the smallest property value.</summary>
		/// <param name="atomName">The name of the atom - this can be used to ensure that this atom is unique to you.
		/// by convention it is the fully qualified name of the property making this call.</param>
		/// <returns>The atom to use</returns>
		public static int AddAtom(string atomName) {
			int retVal;
			if(!_atoms.TryGetValue(atomName, out retVal)) {
				retVal = ++_maxAtom;
				atomName = string.Intern(atomName);
				_atoms[atomName] = retVal;
				_properties.Add(null);
			}
			return retVal;
		}
		/// <summary>Finds the atom for the supplied property name</summary>
		/// <param name="atomName">The property's name</param>
		/// <returns>The atom or <see cref="NullAtom" /> if the atom does not exist.</returns>
		public static int FindAtom(string atomName) {
			int retVal;
			if(!_atoms.TryGetValue(atomName, out retVal)) {
				retVal = NullAtom;
			}
			return retVal;
		}

		/// <summary>Get atom name value.</summary>
		/// <param name="atom">The atom of interest.</param>
		/// <returns>The atom value.</returns>
		public static string GetAtomName(int atom) {
			foreach(KeyValuePair<string,int> kvj in _atoms) {
				if(kvj.Value == atom) {
					return kvj.Key;
				}
			}
			return null;
		}

		/// <summary>The value that indicates no atom is defined.</summary>
		public const int NullAtom = -1;
		private static int _anchorAtom = AddAtom("ComputationManager.Anchor");
		private static int _surfaceAtom = AddAtom("ComputationManager.ActiveSurface");
		private static int _alignmentAtom = AddAtom("ComputationManager.ActiveAlignment");

		/// <summary>Sets the anchor property.</summary>
		/// <param name="view">The view.</param>
		/// <param name="position">The position.</param>
		/// <param name="system">The system.</param>
		public static void SetAnchorProperty(IViewSupportsCursor view, Vce.Geometry.Point3D position, Vce.Interfaces.SnapIn.ICoordinateSystemDefinition system) {
			SetAnchorProperty(new MousePosition(view, position, system));
		}

		/// <summary>Sets the anchor property.</summary>
		/// <param name="anchor">The anchor.</param>
		public static void SetAnchorProperty(MousePosition anchor) {
			SetProperty(_anchorAtom, anchor);
		}

		/// <summary>Unsets the anchor property.</summary>
		public static void UnsetAnchorProperty() {
			UnsetProperty(_anchorAtom);
		}

		/// <summary>Sets the active surface property.</summary>
		/// <param name="activeSurface">The active surface.</param>
		public static void SetActiveSurfaceProperty(Vce.Gem.IModel3D activeSurface) {
			if(activeSurface != null) {
				SetProperty(_surfaceAtom, activeSurface);
			} else {
				UnsetSetActiveSurfaceProperty();
			}
		}

		/// <summary>Unsets the active surface property.</summary>
		public static void UnsetSetActiveSurfaceProperty() {
			UnsetProperty(_surfaceAtom);
		}

		/// <summary>Sets the active alignment property.</summary>
		/// <param name="activeAlignment">The active alignment.</param>
		public static void SetActiveAlignmentProperty(Vce.Interfaces.SnapIn.IPolyseg activeAlignment) {
			if(activeAlignment != null) {
				SetProperty(_alignmentAtom, activeAlignment);
			} else {
				UnsetSetActiveAlignmentProperty();
			}
		}

		/// <summary>Unsets the active alignment property.</summary>
		public static void UnsetSetActiveAlignmentProperty() {
			UnsetProperty(_alignmentAtom);
			if(DefaultActiveAlignment != null) {
				Vce.Interfaces.SnapIn.IPolyseg alignment = DefaultActiveAlignment();
				if(alignment != null) {
					SetActiveAlignmentProperty(alignment);
				}
			}
		}

		/// <summary>When set, is called by <see cref="UnsetSetActiveAlignmentProperty"/> to set the active alignment
		/// to a default.</summary>
		public static GetDefaultActiveAlignment DefaultActiveAlignment = null;

		/// <summary>
		/// Delegate to get the default active alignment
		/// </summary>
		public delegate global::Brimeto.Vce.Interfaces.SnapIn.IPolyseg GetDefaultActiveAlignment();

		#endregion
		#endregion
	}
}
