/*
 * Keeps a linear gradient brush in step with an XML element and lets its stops be edited and its
 * colours optionally cycled. The brush's stops are mirrored in the observable Stops collection,
 * and each stop also owns a key frame in one auto-reversing, endlessly repeating colour animation
 * whose frames are bound to the stop's colour and offset. While cycling, the brush is cut to a
 * single stop whose colour runs that animation; when cycling ends, the full stop list is put back.
 * ReadSource loads the brush and rebuilds the key frames, WriteSource ends cycling and stores the
 * brush, and the static AddStop and RemoveStop commands edit the stops of the model passed as
 * their parameter.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using TriviaEngine.Abstract;
using System.Xml.Linq;
using System.Windows.Media;
using System.Windows.Input;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Windows.Media.Animation;
using System.Data;
using System.Windows;
using System.Windows.Data;

namespace TriviaEngine.Models
{
    public class LinearGradientModel : XmlModel
    {
        #region Auto InpcProperties
        /// <summary>
        /// The brush being edited. The LinearGradient setter replaces it whole, while the cycling
        /// methods swap its GradientStops collection.
        /// </summary>
        private LinearGradientBrush _linearGradient;
        /// <summary>
        /// Mirror of the brush's stops. The cycling methods rebuild the brush from this collection,
        /// so it holds the full list even while the brush has a single stop.
        /// </summary>
        private ObservableCollection<GradientStop> _stops;

        /// <summary>
        /// The selected stop: RemoveStop acts on it, and its colour changes are reported.
        /// </summary>
        private GradientStop _stop;
        #endregion

        /// <summary>
        /// Maps each stop to its key frame in _colorCycleAnimation, so removing a stop can find and
        /// drop the right frame.
        /// </summary>
        private Dictionary<GradientStop, ColorKeyFrame> _dctColorStopKeyFrames = new Dictionary<GradientStop, ColorKeyFrame>();
        /// <summary>
        /// Plays forward, then backward, forever. Its Duration is bound to CycleRate in
        /// _readSource.
        /// </summary>
        private ColorAnimationUsingKeyFrames _colorCycleAnimation = new ColorAnimationUsingKeyFrames() { AutoReverse = true, RepeatBehavior = RepeatBehavior.Forever };



        #region Static
        /// <summary>
        /// Shared by all instances; the handlers get the target model from the command parameter.
        /// </summary>
        private static readonly InvokableCommand _icAddStop = new InvokableCommand(_addStop);
        private static readonly InvokableCommand _icRemoveStop = new InvokableCommand(_removeStop);

        #region Commands
        public static InvokableCommand AddStop => _icAddStop;
        public static InvokableCommand RemoveStop => _icRemoveStop;
        /// <summary>
        /// Builds a new array and new bindings on every read.
        /// </summary>
        public static System.Windows.Input.CommandBinding[] CommandBindings => new InvokableCommand[]
        {
            AddStop,
            RemoveStop

        }.GetCommandBindings().ToArray();

        #endregion
        /// <summary>
        /// Seven stops from red to violet, 1/6 apart, running from the top-left to the bottom-right
        /// corner in relative coordinates.
        /// </summary>
        private static readonly LinearGradientBrush _lgbDefaultGradient =
            new LinearGradientBrush
            (
                new GradientStopCollection
                (
                    new GradientStop[]{
                    new GradientStop(Colors.Red, 0),
                    new GradientStop(Colors.Orange, 1d/6),
                    new GradientStop(Colors.Yellow, 2d/6),
                    new GradientStop(Colors.Green, 3d/6),
                    new GradientStop(Colors.Blue, 4d/6),
                    new GradientStop(Colors.Indigo, 5d/6),
                    new GradientStop(Colors.Violet, 6d/6)
                    }
                )
                ,
                new Point(0, 0),
                new Point(1, 1)
            );
        public static LinearGradientBrush DefaultGradient => _lgbDefaultGradient;

        private static readonly XDocument _xdDefault;
        protected override XDocument Default => _xdDefault;
        #endregion

        private NotifyCollectionChangedEventHandler _collectionChangedHandler;
        /// <summary>
        /// Created once and reused, so the LinearGradient setter removes the same delegate from an
        /// old Stops collection that it added.
        /// </summary>
        private NotifyCollectionChangedEventHandler CollectionChanged
        {
            get
            {
                if (_collectionChangedHandler == null)
                    _collectionChangedHandler = new NotifyCollectionChangedEventHandler(_collectionChanged);
                return _collectionChangedHandler;
            }
        }

        public LinearGradientModel() : base()
        {
        }
        public LinearGradientModel(XElement source) : base(source)
        {
        }

        /// <summary>
        /// Keeps the brush and the key frames in step with Stops, then spaces all offsets evenly by
        /// index: three stops get 0, 0.5 and 1, and a single stop gets 0. Only Add and Remove are
        /// handled; any other action only re-spaces the offsets.
        /// </summary>
        private void _collectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            bool isCycling = IsCycling;

            // Setting IsCycling to false runs _endCycling, so the brush holds its full stop list
            // during the edit.
            if (isCycling) IsCycling = false;

            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    foreach (GradientStop GS in e.NewItems)
                    {
                        // Stopping the cycle above rebuilt the brush from Stops, which already
                        // holds the new stop.
                        if (!isCycling) _linearGradient.GradientStops.Add(GS);
                        _createKeyFrameFromGradientStop(GS);
                    }
                    break;

                case NotifyCollectionChangedAction.Remove:
                    // When cycling was on, the brush was already rebuilt from Stops without this
                    // stop, so removing it from the brush has no effect; the key frame still has
                    // to go.
                    foreach (GradientStop GS in e.OldItems)
                    {
                        _destroyKeyFrameFromGradientStop(GS);
                        _linearGradient.GradientStops.Remove(GS);
                    }
                    break;
            }
            //after the source array has changed
            foreach (int i in _stops.Select(_stops.IndexOf))
                _stops[i].Offset = _stops.Count > 1 ? i / (_stops.Count - 1d) : 0;

            // Restoring goes through the IsCycling setter. If a removal left only one stop, the
            // flag is stored as false and cycling stays off.
            if (isCycling) IsCycling = true;
        }

        private void _readSource()
        {
            #region ClearAllKeyFrames
            // Iterates a copy of the keys because _destroyKeyFrameFromGradientStop removes entries
            // from the dictionary.
            foreach (GradientStop GS in _dctColorStopKeyFrames.Keys.ToList())
            {
                _destroyKeyFrameFromGradientStop(GS);
            }
            #endregion

            // The setter builds a new Stops collection from the loaded brush and selects its first
            // stop.
            LinearGradient = getFromRoot<LinearGradientBrush>();

            // Gives each loaded stop one key frame.
            _stops.ToList().ForEach(_createKeyFrameFromGradientStop);

            // The converter gets TimeSpan.FromSeconds as its parameter for turning CycleRate into
            // the animation's Duration.
            BindingOperations.SetBinding(_colorCycleAnimation,
                Timeline.DurationProperty,
                new Binding("CycleRate")
                {
                    Converter = new DoubleToDurationConverter(),
                    ConverterParameter = new Func<double, TimeSpan>(TimeSpan.FromSeconds),
                    Source = this
                }
            );

            // Restarts cycling only after the key frames exist, since _beginCycling starts the
            // animation built from them.
            if (IsCycling) _beginCycling();
        }

        private void _writeSource()
        {
            // Ends cycling first, so the saved brush holds every stop rather than the single
            // animated one.
            if (IsCycling) _endCycling();
            setToRoot(LinearGradient);
        }

        private void _beginCycling()
        {
            // A brush with one stop paints a solid colour, so animating that stop's colour through
            // the key frames cycles the whole brush. The stop copies the first entry of Stops,
            // which must not be empty.
            LinearGradient.GradientStops = new GradientStopCollection(new GradientStop[] { new GradientStop(Stops.First().Color, Stops.First().Offset) });
            LinearGradient.GradientStops.First().BeginAnimation(GradientStop.ColorProperty, _colorCycleAnimation);
        }

        private void _endCycling()
        {
            // Passing null removes the running animation from the stop.
            LinearGradient.GradientStops.First().BeginAnimation(GradientStop.ColorProperty, null);
            // Puts the full stop list from Stops back into the brush.
            LinearGradient.GradientStops = new GradientStopCollection(Stops);
        }

        private void _createKeyFrameFromGradientStop(GradientStop GS)
        {
            // The key frame's value follows the stop's Color and its key time follows the stop's
            // Offset as a percentage, so an offset of 0.5 places the colour at 50% of the
            // animation. Edits to the stop reshape the animation without rebuilding it.
            LinearColorKeyFrame NKF = new LinearColorKeyFrame();

            var bindingColor = new Binding("Color")
            {
                Source = GS
            };

            var bindingOffset = new Binding("Offset")
            {
                Source = GS,
                Converter = new DoubleToKeyTimeConverter(),
                ConverterParameter = new Func<double, KeyTime>(KeyTime.FromPercent),
            };

            BindingOperations.SetBinding(NKF, ColorKeyFrame.ValueProperty, bindingColor);
            BindingOperations.SetBinding(NKF, ColorKeyFrame.KeyTimeProperty, bindingOffset);

            _colorCycleAnimation.KeyFrames.Add(NKF);
            // Dictionary.Add throws if this stop already has a key frame.
            _dctColorStopKeyFrames.Add(GS, NKF);
        }

        private void _destroyKeyFrameFromGradientStop(GradientStop GS)
        {
            // Clears the bindings so the detached key frame stops tracking the stop. Throws if the
            // stop has no entry.
            BindingOperations.ClearAllBindings(_dctColorStopKeyFrames[GS]);
            _colorCycleAnimation.KeyFrames.Remove(_dctColorStopKeyFrames[GS]);
            _dctColorStopKeyFrames.Remove(GS);
        }

        public override Action ReadSource => _readSource;
        public override Action WriteSource => _writeSource;

        public LinearGradientBrush LinearGradient
        {
            get { return _linearGradient; }
            set
            {
                //clean up the stops.
                _linearGradient = value;

                // Unhooks the old collection, so its changes no longer reach the brush or the key
                // frames.
                if (_stops != null) _stops.CollectionChanged -= CollectionChanged;

                // The brush must be non-null and have at least one stop, because First below
                // throws on an empty collection.
                _stops = new ObservableCollection<GradientStop>(value.GradientStops);
                _stops.CollectionChanged += CollectionChanged;

                // Goes through the Stop setter; the stop is already in Stops, so nothing is added.
                Stop = _stops.First();

                OnPropertiesChanged("LinearGradient", "Stops", "Stop");
            }
        }
        public ObservableCollection<GradientStop> Stops => _stops;

        public GradientStop Stop
        {
            get { return _stop; }
            set
            {
                // Null is ignored and the current selection is kept.
                if (value == null)
                    return;

                // Only the selected stop reports colour changes: the handler is attached to the
                // new stop and detached from the previous one.
                System.ComponentModel.DependencyPropertyDescriptor.FromProperty(GradientStop.ColorProperty, typeof(GradientStop)).AddValueChanged(value, ColorChanged);
                if (_stop != null)
                    System.ComponentModel.DependencyPropertyDescriptor.FromProperty(GradientStop.ColorProperty, typeof(GradientStop)).RemoveValueChanged(_stop, ColorChanged);

                // A stop not yet in Stops is appended. That fires _collectionChanged, which adds
                // it to the brush, gives it a key frame and re-spaces the offsets. AddStop relies
                // on this.
                if (!_stops.Contains(value))
                {
                    _stops.Add(value);
                    OnPropertiesChanged("LinearGradient", "Stops");
                }
                _stop = value;
                OnPropertyChanged("Stop");
            }
        }

        public bool AllowColorCycling
        {
            get { return getFromRootAttribute<bool>("AllowColorCycling"); }
            set
            {
                setToRootAttribute("AllowColorCycling", value);
                // Disallowing cycling also stops any cycle in progress.
                if (!value) IsCycling = value;
            }
        }

        public bool IsCycling
        {
            get { return getFromRootAttribute<bool>("IsCycling"); }
            set
            {
                // With one stop or none there is nothing to cycle, so the flag is forced to false
                // and a running cycle is ended.
                if (Stops.Count > 1)
                {
                    setToRootAttribute("IsCycling", value);
                    // Reads the stored flag back to decide whether to end or start the cycle.
                    if (!IsCycling) _endCycling();
                    else _beginCycling();
                }
                else
                {
                    if (IsCycling) _endCycling();
                    setToRootAttribute("IsCycling", false);
                }
            }
        }
        public double CycleRate
        {
            get { return getFromRootAttribute<double>("CycleRate"); }
            set { setToRootAttribute("CycleRate", value); }
        }

        private EventHandler _colorChangedEventHandler;
        /// <summary>
        /// Created once, so the delegate removed in the Stop setter is the one that was added.
        /// Raises a change for "Color" whenever the selected stop's colour changes.
        /// </summary>
        private EventHandler ColorChanged
        {
            get
            {
                if (_colorChangedEventHandler == null)
                    _colorChangedEventHandler = new EventHandler((S, E) => { OnPropertyChanged(nameof(Color)); });
                return _colorChangedEventHandler;
            }
        }








        #region Static
        static LinearGradientModel()
        {
            _xdDefault = new XDocument(_XDocumentHeader, newElement());
        }

        public static XElement newElement() => newElement("LinearGradient");
        public static XElement newElement(string elementName) => newElement(elementName, allowColorCycling: false);
        public static XElement newElement(string elementName, bool allowColorCycling) => newElement(elementName, allowColorCycling, _lgbDefaultGradient);
        /// <summary>
        /// Builds the stored form. The start and end points are written as invariant-culture text,
        /// so the separators don't depend on the machine's locale. It also writes the cycling
        /// flags, a CycleRate of 1 passed through ToBase64String, and one child element per stop.
        /// IsCycling always starts false. The shorter overloads default to the name
        /// "LinearGradient", cycling disallowed, and the rainbow default gradient.
        /// </summary>
        public static XElement newElement(string elementName, bool allowColorCycling, LinearGradientBrush source)
        {
            return new XElement(elementName,
                new XAttribute("StartPosition", source.StartPoint.ToString(System.Globalization.CultureInfo.InvariantCulture)),
                new XAttribute("EndPosition", source.EndPoint.ToString(System.Globalization.CultureInfo.InvariantCulture)),
                new XAttribute("AllowColorCycling", allowColorCycling.ToString()),
                new XAttribute("IsCycling", false.ToString()),
                new XAttribute("CycleRate", Extensions.ToBase64String(1d)),
                source.GradientStops.Select(Abstract.XME.AsXElement)
                );
        }

        public static LinearGradientModel New() => new LinearGradientModel();
        public static LinearGradientModel New(XElement source) => new LinearGradientModel(source);

        /// <summary>
        /// Expects the model as the command parameter. Assigns a new white stop at offset 0 to
        /// Stop, whose setter appends it and re-spaces the offsets, so the stop ends up last at
        /// offset 1.
        /// </summary>
        private static void _addStop(object args)
        {
            (args as LinearGradientModel).Stop = new GradientStop(Colors.White, 0);
        }

        private static void _removeStop(object args)
        {
            LinearGradientModel LG = args as LinearGradientModel;

            // The last remaining stop is never removed. It is made transparent instead, so the
            // brush always keeps at least one stop.
            if (LG.Stops.Count > 1)
                LG.Stops.Remove(LG.Stop);
            else
                LG.Stop.Color = Colors.Transparent;

            // Selects the last stop, which also moves the colour-change handler off a removed
            // stop.
            LG.Stop = LG.Stops.LastOrDefault();
        }
        #endregion
    }
}
