using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Media;
using System.Xml;
using System.Xml.Serialization;

namespace Tools.Abstract
{
    /// <summary>
    /// Registry of XML readers and writers keyed by Type. Element names come from Type.Name, so two
    /// types that share a short name write the same element name.
    /// </summary>
    public static class Serializers
    {
        /// <summary>
        /// Delegates are stored as object and cast back to Func&lt;XmlReader, T&gt; or
        /// Action&lt;XmlWriter, T&gt; on lookup. AddType is the only way in, which keeps the stored
        /// delegate types matching their keys.
        /// </summary>
        static Dictionary<Type, object> _dctTypeReader = new Dictionary<Type, object>();
        static Dictionary<Type, object> _dctTypeWriter = new Dictionary<Type, object>();

        #region Definitions

        /// <summary>
        /// Registers serialization methods with the type Serializer library.
        /// </summary>
        static Serializers()
        {
            // Each Write method group binds to the private non-generic overload for that type,
            // which is preferred over the generic Write<T> extension.
            AddType<char>               (ReadCharacter,             Write);
            AddType<string>             (ReadString,                Write);
            AddType<int>                (ReadInt32,                 Write);
            AddType<long>               (ReadInt64,                 Write);
            AddType<double>             (ReadDouble,                Write);
            AddType<bool>               (ReadBoolean,               Write);
            AddType<System.Windows.Point>(ReadPoint,                Write);
            AddType<Color>              (ReadColor,                 Write);
            AddType<DateTime>           (ReadDateTime,              Write);
            AddType<TimeSpan>           (ReadTimeSpan,              Write);
            AddType<LinearGradientBrush>(ReadLinearGradientBrush,   Write);
            AddType<FontFamily>         (ReadFontFamily,            Write);
            AddType<FileInfo>           (ReadFileInfo,              Write);
        }

        /// <summary>
        /// Registers methods for reading and writing an instance of type T with the Serializer dictionaries.
        /// </summary>
        /// <typeparam name="T">Type to associate read/write functions to.</typeparam>
        /// <param name="ReaderFunc">Function to read out a type from a reader.</param>
        /// <param name="WriterFunc">Function to write out a type to a writer.</param>
        public static void AddType<T>(Func<XmlReader, T> ReaderFunc, Action<XmlWriter, T> WriterFunc)
        {
            // The first registration for a type wins. A later AddType for the same type, including
            // the built-in ones, is ignored without an error.
            if(!_dctTypeReader.ContainsKey(typeof(T))) _dctTypeReader.Add(typeof(T), ReaderFunc);
            if(!_dctTypeWriter.ContainsKey(typeof(T))) _dctTypeWriter.Add(typeof(T), WriterFunc);
        }

        #endregion

        #region Read Extensions

        /// <summary>
        /// Reads an object from the reader dictionary.
        /// </summary>
        /// <typeparam name="T">Type to be read into.</typeparam>
        /// <param name="Reader">Reader to be read from.</param>
        /// <returns>Object of type T.</returns>
        /// <exception cref="System.Xml.XmlException"/>
        /// <exception cref="System.Collections.Generic.KeyNotFoundException"/>
        public static T Read<T>(this XmlReader Reader)
        {
            Type t = typeof(T);
            if(_dctTypeReader.ContainsKey(t))
            {
                // ReadToFollowing skips forward to the next element with this name anywhere after
                // the current position, not only among children. Values must therefore be read
                // back in the order they were written.
                if(Reader.ReadToFollowing(t.Name)) return (_dctTypeReader[t] as Func<XmlReader, T>)(Reader);
                else throw new XmlException(string.Format("Failed to read into type {0}: Value was not found at expected location.", t.Name));
            }
            else throw new KeyNotFoundException(string.Format("Please define a method for reading objects of type {0}", t.Name));
        }

        /// <summary>
        /// Reads an object from the given reader into type T.
        /// </summary>
        /// <typeparam name="T">Object type to be read into.</typeparam>
        /// <param name="Reader">Reader to read from.</param>
        /// <returns>An object of type T.</returns>
        public static T ReadModel<T>(this XmlReader Reader) where T : XmlModel, new()
        {
            // No element is located here. ReadXml must find its own place, unlike WriteModel,
            // which wraps the model in an element named after the type.
            T Obj = new T();
            Obj.ReadXml(Reader);
            return Obj;
        }

        /// <summary>
        /// Reads a typed collection from the given reader into a typed collection of type XmlModelCollection
        /// </summary>
        /// <typeparam name="XmlModelCollection">Collection to be read into.</typeparam>
        /// <typeparam name="XmlModelBase">Base type of objects to be read in.</typeparam>
        /// <param name="Reader">XmlReader to read from.</param>
        /// <returns>Object of type XmlModelCollection</returns>
        /// <exception cref="XmlException"/>
        public static XmlModelCollection ReadModelCollection<XmlModelCollection, XmlModelBase>(this XmlReader Reader) where XmlModelCollection : class, IList<XmlModelBase>, new() where XmlModelBase : XmlModel, new()
        {
            XmlModelCollection Collection = new XmlModelCollection();
            Type t = typeof(XmlModelBase);
            if(Reader.ReadToFollowing(string.Format("CollectionOf{0}", t.Name)))
            {
                // A missing Count attribute makes int.Parse throw. A Count of 0 yields an empty
                // collection.
                int Count = int.Parse(Reader["Count"]);
                // The loop body is empty; each element is read and added in the iterator clause.
                for(int i = 0; i < Count; Collection.Add(Reader.ReadModel<XmlModelBase>()), ++i) ;
                return Collection;
            }
            throw new XmlException(string.Format("Failed to read into collection {0} : Value was not found at expected location", t.Name));
        }

        /// <summary>
        /// Reads a typed collection from the given reader into a typed collection of type Collection.
        /// </summary>
        /// <typeparam name="Collection">Collection to be read into.</typeparam>
        /// <typeparam name="Element">Base type of objects to be read in.</typeparam>
        /// <param name="Reader">XmlReader to read from.</param>
        /// <returns>Object of type Collection</returns>
        /// <exception cref="XmlException"/>
        /// <exception cref="KeyNotFoundException"/>
        public static Collection ReadCollection<Collection, Element>(this XmlReader Reader) where Collection : class, IList<Element>, new()
        {
            Collection Items = new Collection();
            Type t = typeof(Element);
            // An unregistered element type fails before the reader is moved.
            if(_dctTypeReader.ContainsKey(t))
            {
                if(Reader.ReadToFollowing(string.Format("CollectionOf{0}", t.Name)))
                {
                    int Count = int.Parse(Reader["Count"]);
                    for(int i = 0; i < Count; Items.Add(Reader.Read<Element>()), ++i) ;
                }
                else throw new XmlException(string.Format("Failed to read into collection {0}: Value was not found at expected location.", t.Name));
            }
            else throw new KeyNotFoundException(string.Format("Please define a method for reading objects of type {0}", t.Name));
            return Items;
        }

        #endregion

        #region Write Extensions

        /// <summary>
        /// Writes an object to the writer dictionary.
        /// </summary>
        /// <typeparam name="T">Type to be written.</typeparam>
        /// <param name="Writer">Writer to write to.</param>
        /// <param name="toWrite">Object to write.</param>
        /// <exception cref="System.Collections.Generic.KeyNotFoundException"/>
        public static void Write<T>(this XmlWriter Writer, T toWrite)
        {
            Type t = typeof(T);
            if(_dctTypeWriter.ContainsKey(t))
            {
                // The element name and writer come from the static type T, not the runtime type. A
                // derived object passed as its base type is written with the base's writer and
                // name.
                Writer.WriteStartElement(t.Name);
                (_dctTypeWriter[t] as Action<XmlWriter, T>)(Writer, toWrite);
                Writer.WriteEndElement();
            }
            else throw new KeyNotFoundException(string.Format("Please define a method for writing objects of type {0}", t.Name));
        }

        /// <summary>
        /// Writes an object of type XmlModelBase to the given writer.
        /// </summary>
        /// <typeparam name="XmlModelBase">Object type to write.</typeparam>
        /// <param name="Writer">Writer to write to.</param>
        /// <param name="toWrite">Object to write.</param>
        public static void WriteModel<XmlModelBase>(this XmlWriter Writer, XmlModelBase toWrite) where XmlModelBase : XmlModel
        {
            Type t = typeof(XmlModelBase);
            Writer.WriteStartElement(t.Name);
            toWrite.WriteXml(Writer);
            Writer.WriteEndElement();
        }

        /// <summary>
        /// Writes a typed collection to the given writer.
        /// </summary>
        /// <typeparam name="XmlModelCollection">Type of collection to write from.</typeparam>
        /// <typeparam name="XmlModelBase">Type of objects in the collection.</typeparam>
        /// <param name="Writer">Writer to write to.</param>
        /// <param name="toWrite">Collection to write.</param>
        public static void WriteModelCollection<XmlModelCollection, XmlModelBase>(this XmlWriter Writer, XmlModelCollection toWrite) where XmlModelCollection : class, IList<XmlModelBase> where XmlModelBase : XmlModel
        {
            Type t = typeof(XmlModelBase);
            Writer.WriteStartElement(string.Format("CollectionOf{0}", t.Name));
            // Count is written ahead of the items so the reader knows how many elements to read.
            Writer.WriteAttributeString("Count", toWrite.Count.ToString());
            foreach(XmlModelBase ToWrite in toWrite) Writer.WriteModel(ToWrite);
            Writer.WriteEndElement();
        }

        /// <summary>
        /// Writes a typed collection to the given writer.
        /// </summary>
        /// <typeparam name="CollectionOfElement">Type of collection to write from.</typeparam>
        /// <typeparam name="Element">Type of objects in the collection.</typeparam>
        /// <param name="Writer">Writer to write to.</param>
        /// <param name="toWrite">Collection to write.</param>
        public static void WriteCollection<CollectionOfElement, Element>(this XmlWriter Writer, CollectionOfElement toWrite) where CollectionOfElement : class, IList<Element>
        {
            Type t = typeof(Element);
            Writer.WriteStartElement(string.Format("CollectionOf{0}", t.Name));
            Writer.WriteAttributeString("Count", toWrite.Count.ToString());
            foreach(Element ToWrite in toWrite) Writer.Write(ToWrite);
            Writer.WriteEndElement();
        }

        #endregion

        #region Serialization Definitions

        #region Read Serializers

        /// <summary>
        /// An empty Value attribute throws IndexOutOfRangeException on [0].
        /// </summary>
        private static char     ReadCharacter   (XmlReader Reader)                  { return Reader["Value"][0]; }
        private static void     Write           (XmlWriter writer, char toWrite)    { writer.WriteAttributeString("Value", toWrite.ToString()); }

        private static string   ReadString      (XmlReader Reader)                  { return Reader["Value"]; }
        private static void     Write           (XmlWriter writer, string toWrite)  { writer.WriteAttributeString("Value", toWrite); }

        /// <summary>
        /// Parsing and ToString both use the current culture, so files are read back correctly only
        /// under the same number format.
        /// </summary>
        private static int      ReadInt32       (XmlReader Reader)                  { return int.Parse(Reader["Value"]); }
        private static void     Write           (XmlWriter writer, int toWrite)     { writer.WriteAttributeString("Value", toWrite.ToString()); }

        /// <summary>
        /// The value is stored as hex, for example 255 as "FF". A negative value round-trips as
        /// two's complement, so -1 becomes "FFFFFFFFFFFFFFFF".
        /// </summary>
        private static long     ReadInt64       (XmlReader Reader)                  { return long.Parse(Reader["Value"], NumberStyles.HexNumber); }
        private static void     Write           (XmlWriter writer, long toWrite)    { writer.WriteAttributeString("Value", toWrite.ToString("X")); }

        private static double   ReadDouble      (XmlReader Reader)                  { return double.Parse(Reader["Value"]); }
        private static void     Write           (XmlWriter writer, double toWrite)  { writer.WriteAttributeString("Value", toWrite.ToString()); }

        private static bool     ReadBoolean     (XmlReader Reader)                  { return bool.Parse(Reader["Value"]); }
        private static void     Write           (XmlWriter writer, bool toWrite)    { writer.WriteAttributeString("Value", toWrite.ToString()); }

        private static System.Windows.Point
                                ReadPoint       (XmlReader Reader)                  { return System.Windows.Point.Parse(Reader["Value"]); }
        private static void     Write           (XmlWriter writer, System.Windows.Point toWrite)    
                                                                                    { writer.WriteAttributeString("Value", toWrite.ToString(CultureInfo.InvariantCulture)); }

        /// <summary>
        /// Channels are stored as scRGB floats and passed in the A, R, G, B order that FromScRgb
        /// expects.
        /// </summary>
        private static Color    ReadColor       (XmlReader Reader)                  { return Color.FromScRgb(float.Parse(Reader["ScA"]),
                                                                                         float.Parse(Reader["ScR"]),
                                                                                         float.Parse(Reader["ScG"]),
                                                                                         float.Parse(Reader["ScB"])); }
        private static void     Write           (XmlWriter writer, Color toWrite)       {
                                                                                        writer.WriteAttributeString("ScA", toWrite.ScA.ToString());
                                                                                        writer.WriteAttributeString("ScR", toWrite.ScR.ToString());
                                                                                        writer.WriteAttributeString("ScG", toWrite.ScG.ToString());
                                                                                        writer.WriteAttributeString("ScB", toWrite.ScB.ToString());
                                                                                        }
        /// <summary>
        /// Only Ticks are stored, so the DateTimeKind is lost and the value reads back as
        /// Unspecified.
        /// </summary>
        private static DateTime ReadDateTime    (XmlReader Reader)                  { return new DateTime(long.Parse(Reader["Value"], System.Globalization.NumberStyles.HexNumber)); }
        private static void     Write           (XmlWriter writer, DateTime toWrite){ writer.WriteAttributeString("Value", toWrite.Ticks.ToString("X")); }

        private static TimeSpan ReadTimeSpan    (XmlReader Reader)                  { return TimeSpan.FromTicks(long.Parse(Reader["Value"], NumberStyles.HexNumber)); }
        private static void     Write           (XmlWriter Writer, TimeSpan toWrite){ Writer.WriteAttributeString("Value", toWrite.Ticks.ToString("X")); }

        private static LinearGradientBrush
                                ReadLinearGradientBrush(XmlReader Reader)
        {
            // Count must be read first, because the Point and Color reads below move the reader
            // off the brush element.
            int StopCount = int.Parse(Reader["Count"]);
            System.Windows.Point Start = Reader.Read<System.Windows.Point>();
            System.Windows.Point End = Reader.Read<System.Windows.Point>();
            GradientStopCollection GradientStops = new GradientStopCollection();
            // Offsets are not stored; stops are respaced evenly on read. For example, 3 stops get
            // offsets 0, 0.5 and 1, whatever they were when written; a single stop gets 0.
            for(int i = 0; i < StopCount; ++i) GradientStops.Add(new GradientStop(Reader.Read<Color>(), StopCount > 1 ? i / (StopCount - 1d) : 0));
            return new LinearGradientBrush(GradientStops, Start, End);
        }
        private static void Write(XmlWriter writer, LinearGradientBrush toWrite)
        {
            // The attribute must be written before any child element, and the order Count, start,
            // end, colours must match ReadLinearGradientBrush.
            writer.WriteAttributeString("Count", toWrite.GradientStops.Count.ToString());
            writer.Write(toWrite.StartPoint);
            writer.Write(toWrite.EndPoint);
            foreach(GradientStop Gs in toWrite.GradientStops)
                writer.Write(Gs.Color);
        }

        private static FontFamily
                                ReadFontFamily(XmlReader Reader)    { return new FontFamily(Reader["Value"]); }
        private static void     Write(XmlWriter writer, FontFamily toWrite)
                                                                    { writer.WriteAttributeString("Value", toWrite.Source); }
        private static FileInfo ReadFileInfo(XmlReader Reader)      { return new FileInfo(Reader["Value"]); }
        /// <summary>
        /// FullName stores an absolute path. Reading back does not require the file to exist.
        /// </summary>
        private static void     Write(XmlWriter writer, FileInfo toWrite)
                                                                    { writer.WriteAttributeString("Value", toWrite.FullName); }
        #endregion

        #endregion
    }
}
