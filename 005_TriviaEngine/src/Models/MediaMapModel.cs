/*
 * Manages the set of media maps, each of which binds the unreserved letter keys to media effects
 * and is saved as its own file under a "MediaMaps" skin subdirectory. The static constructor
 * builds the reserved-key list, creates the directory, builds the default document and loads one
 * map per file into the shared Maps collection. Create writes a map to disk and then reloads it
 * into Maps, while Delete removes both the file and the list entry. Per-map reads and writes
 * cascade into every effect's own ReadSource/WriteSource. The Key indexer looks up an effect's
 * media by hotkey after checking that the key is allowed.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Xml.Linq;

using TorroNix;

using TriviaEngine.Abstract;

namespace TriviaEngine.Models
{
    public class MediaMapModel : SkinBase
    {
        private static readonly DirectoryInfo _diMapDirectory;
        public static DirectoryInfo MapDirectory
        {
            get
            {
                return _diMapDirectory;
            }
        }

        private static readonly ObservableCollection<MediaMapModel> _maps;
        public static ObservableCollection<MediaMapModel> Maps
        {
            get
            {
                return _maps;
            }
        }

        private ObservableCollection<MediaEffectModel> _effects;
        /// <summary>
        /// Holds 31 keys: 11 letters, the ten top-row digits and the ten numpad digits.
        /// </summary>
        private static readonly Key[] _reservedKeys;
        public static Key[] ReservedKeys
        {
            get
            {
                return _reservedKeys;
            }
        }

        static MediaMapModel()
        {
            // These keys must be set first, because newElement below consults ReservedKeys while
            // building the default document. Digit keys come from offsets within the enum; for
            // example, i = 3 gives Key.D0 + 3, which is Key.D3.
            _reservedKeys
                = new Key[] {
                        Key.A, Key.B, Key.C, Key.D, Key.Y, Key.N, Key.P, Key.X, Key.G, Key.L, Key.Q
                    }
                    .Concat(Enumerable.Range(0, 10).Select((i) => (Key)(i + (short)Key.D0)))
                    .Concat(Enumerable.Range(0, 10).Select((i) => (Key)(i + (short)Key.NumPad0)))
                    .ToArray();

            _diMapDirectory = SkinDirectory.CreateSubdirectory(@"MediaMaps");
            
            _xdDefault = new XDocument(_XDocumentHeader, newElement());

            // Every file in the map directory is loaded as a map, whatever its extension.
            _maps
                = new ObservableCollection<MediaMapModel>(
                    MapDirectory.GetFiles()
                                .Select(New));
        }
        /// <summary>
        /// Walks Key.A through Key.Z in enum order and skips the 11 reserved letters. That leaves
        /// 15 effects: E, F, H, I, J, K, M, O, R, S, T, U, V, W and Z.
        /// </summary>
        public static XElement newElement()
        {
            var Result = new XElement("MediaMap");
            
            for(var c = Key.A; c <= Key.Z; c++)
            {
                if(!ReservedKeys.Contains(c))
                {
                    Result.Add(MediaEffectModel.newElement(c));
                }
            }

            return Result;
        }
        public static MediaMapModel New()
        {
            return new MediaMapModel();
        }
        public static MediaMapModel New(XElement source)
        {
            return new MediaMapModel(source);
        }
        public static MediaMapModel New(FileInfo source)
        {
            return new MediaMapModel(source);
        }

        public static MediaMapModel Create(FileInfo sourceFile)
        {
            return Create(sourceFile, new MediaMapModel());
        }
        /// <summary>
        /// Serializes toCreate into a new file, then loads a fresh instance from that file. The
        /// fresh instance, not the argument passed in, is the one added to Maps and returned.
        /// </summary>
        public static MediaMapModel Create(FileInfo sourceFile, MediaMapModel toCreate)
        {
            using(var xw = CreateXmlWriter(sourceFile.Create()))
            {
                toCreate.WriteXml(xw);
            }

            Maps.Add(toCreate = new MediaMapModel(sourceFile));
            return toCreate;
        }
        /// <summary>
        /// Refuses to remove the only remaining map and shows an error dialog instead. Otherwise
        /// the file is deleted before the entry is removed from Maps.
        /// </summary>
        public static void Delete(MediaMapModel toDelete)
        {
            if(Maps.Count > 1)
            {
                toDelete.SourceFile.Delete();
                Maps.Remove(toDelete);
            }
            else
            {
                Dialogues.Error(
                    "You cannot delete your last media map!",
                    "Operation Failed."
                );
            }
        }

        private static readonly XDocument _xdDefault;
        protected override XDocument Default
        {
            get
            {
                return _xdDefault;
            }
        }

        public override System.Action ReadSource
        {
            get
            {
                return _readSource;
            }
        }
        private void _readSource()
        {
            // Effects are built first, and then each one reads its own nested media, so every
            // effect's Media is loaded before this method returns.
            Effects = new ObservableCollection<MediaEffectModel>(
                        getModelCollectionFromRoot<MediaEffectModel>());

            foreach(var ME1 in Effects)
            {
                ME1.ReadSource?.Invoke();
            }
        }
        public override System.Action WriteSource
        {
            get
            {
                return _writeSource;
            }
        }
        private void _writeSource()
        {
            // Each effect first writes its media into its own element, so the collection written
            // to the root below carries current media content.
            foreach(var ME1 in Effects)
            {
                ME1.WriteSource?.Invoke();
            }

            setModelCollectionToRoot(_effects);
        }

        public MediaMapModel() : base() { }
        public MediaMapModel(FileInfo source) : base(source) { }
        public MediaMapModel(XElement source) : base(source) { }

        /// <summary>
        /// Checks the reserved list first, so a reserved key reports as reserved even if no effect
        /// uses it. Any other key must match the Hotkey of an effect in this map.
        /// </summary>
        private void _throwIfBadKey(Key index)
        {
            if(ReservedKeys.Contains(index))
            {
                throw new ArgumentException(
                    "Specified input key is application-reserved.",
                    "index"
                );
            }
            else if(!_effects.Select((ME) => ME.Hotkey)
                            .Contains(index))
            {
                throw new ArgumentException(
                    "Specified input key does not exist within this media map.",
                    "index"
                );
            }
        }
        /// <summary>
        /// A static field, so every map instance shares one profile window.
        /// </summary>
        private static Window _profileWindow;
        public override Window ProfileWindow
        {
            get
            {
                return _profileWindow;
            }
            set
            {
                _profileWindow = value;
            }
        }
        public MediaModel this[Key index]
        {
            get
            {
                _throwIfBadKey(index);

                // After the key check, First finds a match; if several effects share a hotkey, the
                // earliest one wins.
                return _effects.First((ME) => ME.Hotkey == index).Media;
            }
            set
            {
                _throwIfBadKey(index);

                _effects.First((ME) => ME.Hotkey == index).Media = value;
            }
        }
        public ObservableCollection<MediaEffectModel> Effects
        {
            get
            {
                return _effects;
            }
            // Moves the change handler from the old collection's items to the new ones. Effects
            // added to the collection after this assignment are not subscribed here.
            set
            {
                if(_effects != null)
                {
                    foreach(var ME in _effects)
                    {
                        ME.Changed -= _changedEventHandler;
                    }
                }

                foreach(var ME in value)
                {
                    ME.Changed += _changedEventHandler;
                }

                _effects = value;
                OnPropertyChanged("Effects");
            }
        }
    }
}
