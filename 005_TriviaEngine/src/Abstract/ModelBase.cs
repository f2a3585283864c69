using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;

namespace TriviaEngine.Abstract {
	/// <summary>Forms the abstract base clas for virtually all models in the system</summary>
	public abstract class ModelBase : INotifyPropertyChanged, IDisposable {
		#region ModelBase Event members
		/// <summary>Event raised when the model indicates that some attibute of it has changed and that a save-type operation should be considered</summary>
		public event EventHandler<bool> Changed;
		#endregion

		#region Member fields
		bool _hasChanged;
		bool _initialized;
		protected readonly EventHandler<bool> _changedEventHandler;
		#endregion // Member fields

		#region ModelBase Properties
		/// <summary>Employed by some INotifyPropertyChanged bindings to get a list of "interesting" properties that should be flagged when reporting HasChanged events.</summary>
		public abstract string[] PropertyNames { get; }
		/// <summary>Indicates whether the model has changes that have not been saved to storage</summary>
		public bool HasChanged {
			get => _hasChanged;
			set {
				// Changed is raised on every assignment, even when the value is the same.
				_hasChanged = value;
				// Fire the change event
				Changed?.Invoke(this, value);
			}
		}
		/// <summary>Indicates whether property changes on the model should set its HasChanged flag. When working with complex models that must be constructed, initialization should initially be FALSE, and should subsequently be switched to TRUE when the process is complete.</summary>
		protected bool Initialized { get => _initialized; set => _initialized = value; }
		#endregion // ModelBase Properties

		#region Dispose management
		bool disposedValue;
		protected virtual void Dispose(bool disposing) {
			if (!disposedValue) {
				if (disposing) {
					// Only PropertyChanged subscribers are detached; Changed keeps its handlers.
					PropertyChanged = null;
				}
				disposedValue = true;
			}
		}
		public void Dispose() {
			// Do not change this code. Put cleanup code in 'Dispose(bool disposing)' method
			Dispose(disposing: true);
		}
		#endregion

		#region ModelBase Constructors
		protected ModelBase() {
			// Can be attached to another model's Changed event so that this model's HasChanged
			// copies the flag it reports, true or false.
			_changedEventHandler = (S, E) => HasChanged = E;
		}
		#endregion // ModelBase Constructors

		#region INotifyPropertyChanged members
		/// <summary>Setter function which assigns the <em>value</em> to the target and raises PropertyChanged for the <em>property name</em> specified</summary>
		/// <typeparam name="T">The type of the property value to set</typeparam>
		/// <param name="target">A reference to the target member whose value is to be changed</param>
		/// <param name="value">The proposed new value for the property</param>
		/// <param name="property">The name of the property to set a value to</param>
		protected virtual void SetValue<T>(ref T target, T value, [CallerMemberName] string property = null) {
			// There is no equality check, so an unchanged value still raises PropertyChanged and
			// updates HasChanged.
			target = value;
			OnPropertyChanged(property);
		}
		/// <summary>Explicitly raises the PropertyChanged event on the object and sets the HasChanged flag <param name="propertyName">Name of the property being changed.</param></summary>
		protected virtual void OnPropertyChanged(string propertyName) {
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
			// While Initialized is false, every property change resets HasChanged to false rather
			// than leaving it alone; once it is true, any change marks the model unsaved and
			// raises Changed.
			HasChanged = Initialized;
		}
		/// <summary>Explicitly raises the PropertyChanged notification event for zero or more properties</summary>
		/// <param name="propertyNames">Names of the properties that have changed</param>
		protected virtual void OnPropertiesChanged(params string[] propertyNames) {
			// An empty call raises nothing and leaves HasChanged as it is; a null array throws.
			propertyNames.ToList().ForEach(OnPropertyChanged);
		}
		/// <summary>Raises the PropertyChanged event for all known properties</summary>
		protected virtual void AllPropertiesChanged() {
			PropertyNames.ToList().ForEach(OnPropertyChanged);
		}
		public event PropertyChangedEventHandler PropertyChanged;
		#endregion
	}
}
