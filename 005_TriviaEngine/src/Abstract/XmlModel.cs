/*
 * Keeps a model's whole state in one XDocument and offers typed get and set helpers for its root,
 * root attributes, child elements and their attributes, nested models and collections, with value
 * conversion done by XME. Each helper first copies any missing part from the type's Default
 * document, then reads or writes, then raises change notification. Nested models are built through
 * a constructor taking an XElement, which loads a separate copy, so edits to them reach this
 * document only when they are set back. ReadXml and WriteXml load and save the document and call
 * the ReadSource and WriteSource hooks so a subclass can sync its own state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Management.Instrumentation;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using System.Xml.Serialization;

using TorroNix;

namespace TriviaEngine.Abstract
{
    /// <summary>
    /// Model stored as one XDocument. Getters and setters copy a missing element or attribute from
    /// Default before reading or writing it, so the document fills in towards Default's shape.
    /// </summary>
    public class XmlModel : ModelBase, IXmlSerializable
    {
        #region Members
        private static readonly string _encKey;

        protected static readonly XDeclaration _XDocumentHeader;
        private static readonly XmlReaderSettings _xrsReaderSettings;
        private static readonly XmlWriterSettings _xwsWriterSettings;

        protected XDocument                 _source;

        #endregion

        #region Factory Methods

        public static XmlReader CreateXmlReader( FileStream inStream )
        {
            return XmlReader.Create( inStream, ReaderSettings );
        }

        public static XmlWriter CreateXmlWriter( FileStream outStream )
        {
            return XmlWriter.Create( outStream, WriterSettings );
        }

        #endregion
        #region Constructors

        static XmlModel()
        {
            _XDocumentHeader    = new XDeclaration("1.0", "utf-8", "yes");
            // CloseInput and CloseOutput make closing a reader or writer also close the file
            // stream under it, which the FileInfo overloads of ReadXml and WriteXml rely on.
            _xrsReaderSettings  = new XmlReaderSettings()
            {
                CloseInput = true,
                IgnoreWhitespace = true,
            };
            _xwsWriterSettings  = new XmlWriterSettings()
            {
                CloseOutput = true,
                NewLineChars = Environment.NewLine,
                Indent = true,
            };
        }
        /// <summary>
        /// Both constructors call the virtual ReadXml and read the virtual Default, so overrides
        /// run before a derived constructor body; Default must not depend on state set in that
        /// body.
        /// </summary>
        protected XmlModel() :
            base()
        {
            // Reading through CreateReader loads a fresh tree, so the new instance shares no nodes
            // with Default.
            ReadXml( Default.Root.CreateReader() );

            Initialized = true;
        }
        protected XmlModel( XElement source ) :
            base()
        {
            // This loads a copy of source, not source itself, so a model built from a parent's
            // element edits only its own document.
            ReadXml( source.CreateReader() );

            Initialized = true;
        }

        #endregion

        #region Get and Set

        protected static XmlReaderSettings ReaderSettings => _xrsReaderSettings;
        protected static XmlWriterSettings WriterSettings => _xwsWriterSettings;

        public static XDeclaration XDocumentHeader { get => _XDocumentHeader; }

        /// <summary>
        /// Every subclass must override this, because the constructors, PropertyNames, the indexer
        /// and the fill-in helpers all read it.
        /// </summary>
        protected virtual XDocument Default => throw new NotImplementedException( "Must implement Default property first." );
        /// <summary>
        /// These hooks run after a load and before a save or a splice into a parent; null means
        /// there is nothing extra to sync.
        /// </summary>
        public virtual Action ReadSource => null;
        public virtual Action WriteSource => null;

        #endregion

        #region Internal Accessor

        /// <summary>
        /// Before a read or a write, a missing root attribute is copied from Default. Throws
        /// NullReferenceException when Default's root lacks the attribute too.
        /// </summary>
        private void copyMissingRootAttribute( string property )
        {
            if( _source.Root.Attribute( property ) == null )
            {
                _source.Root.SetAttributeValue( property, Default.Root.Attribute( property ).Value );
            }
        }
        /// <summary>
        /// Before a read or a write, a missing element is copied from Default. Adding an element
        /// that already belongs to Default's document clones it, so Default is not changed. If
        /// Default lacks the element, Add(null) adds nothing.
        /// </summary>
        private void copyMissingElement( string property )
        {
            if( _source.Root.Element( property ) == null )
            {
                _source.Root.Add( Default.Root.Element( property ) );
            }
        }
        /// <summary>
        /// A missing element is copied whole from Default, including the attribute if Default has
        /// it. When the element exists but lacks the attribute, only the attribute is copied, and a
        /// Default without that element or attribute throws NullReferenceException.
        /// </summary>
        private void copyMissingAttribute( string property, string attribute )
        {
            if( _source.Root.Element( property ) == null )
            {
                _source.Root.Add( Default.Root.Element( property ) );
            }
            else if( _source.Root.Element( property ).Attribute( attribute ) == null )
            {
                _source.Root.Element( property ).SetAttributeValue( attribute, Default.Root.Element( property ).Attribute( attribute ).Value );
            }
        }
        protected virtual T getFromRoot<T>()
        {
            // A root removed by setModelToRoot(null) is rebuilt here from a clone of Default's
            // root, as in the other root-level getters.
            if( _source.Root == null )
            {
                _source = new XDocument( _XDocumentHeader, Default.Root );
            }

            return XME.Read<T>( _source.Root );
        }
        protected virtual T getFromRootAttribute<T>( string property )
        {
            copyMissingRootAttribute( property );

            return XME.Read<T>( _source.Root.Attribute( property ) );
        }
        protected virtual T getFromElement<T>( string property )
        {
            copyMissingElement( property );

            return XME.Read<T>( _source.Root.Element( property ) );
        }
        protected virtual T getFromAttribute<T>( string property, string attribute )
        {
            copyMissingAttribute( property, attribute );

            return XME.Read<T>( _source.Root.Element( property ).Attribute( attribute ) );
        }
        /// <summary>
        /// The type parameter is named XmlModel and shadows the class, so the constraint names the
        /// class in full. The type needs a public constructor taking an XElement, or CreateInstance
        /// throws.
        /// </summary>
        protected virtual XmlModel getModelFromRoot<XmlModel>() where XmlModel : TriviaEngine.Abstract.XmlModel
        {
            if( _source.Root == null )
            {
                _source = new XDocument( _XDocumentHeader, Default.Root );
            }

            return Activator.CreateInstance( typeof( XmlModel ), _source.Root ) as XmlModel;
        }
        protected virtual XmlModel getModelFromElement<XmlModel>( string property ) where XmlModel : TriviaEngine.Abstract.XmlModel
        {
            copyMissingElement( property );

            var isrc = Activator.CreateInstance( typeof( XmlModel ), _source.Root.Element( property ) ) as XmlModel;
            // The child's Changed event is wired to this model's _changedEventHandler, while the
            // child still holds its own copy of the element.
            isrc.Changed += _changedEventHandler;

            return isrc as XmlModel;
        }
        protected virtual IEnumerable<T> getCollectionFromRoot<T>()
        {
            if( _source.Root == null )
            {
                _source = new XDocument( _XDocumentHeader, Default.Root );
            }

            return XME.ReadCollection<T>( _source.Root );
        }
        protected virtual IEnumerable<T> getCollectionFromElement<T>( string property )
        {
            copyMissingElement( property );

            return XME.ReadCollection<T>( _source.Root.Element( property ) );
        }
        protected virtual IEnumerable<XmlModel> getModelCollectionFromRoot<XmlModel>() where XmlModel : TriviaEngine.Abstract.XmlModel
        {
            if( _source.Root == null )
            {
                _source = new XDocument( _XDocumentHeader, Default.Root );
            }

            // Select is lazy, so every enumeration creates new model instances and adds another
            // subscription for each one.
            return _source.Root.Elements().Select( e => {
                    var isrc = Activator.CreateInstance( typeof( XmlModel ), e ) as XmlModel;
                    isrc.Changed += _changedEventHandler;
                    return isrc;
                } );
        }
        protected virtual IEnumerable<XmlModel> getModelCollectionFromElement<XmlModel>( string property ) where XmlModel : TriviaEngine.Abstract.XmlModel
        {
            copyMissingElement( property );

            return _source.Root.Element( property ).Elements().Select( e => {
                var isrc = Activator.CreateInstance( typeof( XmlModel ), e ) as XmlModel;
                isrc.Changed += _changedEventHandler;
                return isrc;
            } );
        }

        /// <summary>
        /// The root holds everything, so every property is announced as changed.
        /// </summary>
        protected virtual void setToRoot<T>( T value )
        {
            XME.Write<T>( _source.Root, value );

            AllPropertiesChanged();
        }
        protected virtual void setToRootAttribute<T>( string property, T value )
        {
            copyMissingRootAttribute( property );

            XME.Write<T>( _source.Root.Attribute( property ), value );

            OnPropertyChanged( property );
        }
        protected virtual void setToElement<T>( string property, T value )
        {
            copyMissingElement( property );

            XME.Write<T>( _source.Root.Element( property ), value );

            OnPropertyChanged( property );
        }
        protected virtual void setToAttribute<T>( string property, string attribute, T value )
        {
            copyMissingAttribute( property, attribute );

            XME.Write<T>( _source.Root.Element( property ).Attribute( attribute ), value );

            // Both the element name and the attribute name are passed on for notification.
            OnPropertiesChanged( property, attribute );
        }
        protected virtual void setModelToRoot<XmlModel>( XmlModel value ) where XmlModel : TriviaEngine.Abstract.XmlModel
        {
            // WriteSource runs first so that value's document holds its latest state before it is
            // copied.
            value?.WriteSource?.Invoke();
            // Adding value's root, which already belongs to value's document, clones it, so later
            // edits to value do not show here. A null value removes the root, and the root-level
            // getters then rebuild it from Default.
            _source.Root.ReplaceWith( value?._source.Root );

            AllPropertiesChanged();
        }
        protected virtual void setModelToElement<XmlModel>( string property, XmlModel value ) where XmlModel : TriviaEngine.Abstract.XmlModel
        {
            // A null value leaves the element as it is and raises no notification.
            if( value == null )
                return;

            copyMissingElement( property );

            value.WriteSource?.Invoke();
            _source.Root.Element( property ).ReplaceWith( value._source.Root );
            // ReplaceWith keeps value's root name, so the copy is renamed to the property: a child
            // whose root is <Sounds>, set at property "Effects", becomes <Effects>.
            _source.Root.Element( value._source.Root.Name ).Name = property;

            OnPropertyChanged( property );
        }
        protected virtual void setCollectionToRoot<T>( IEnumerable<T> value )
        {
            XME.WriteCollection<T>( _source.Root, value );

            AllPropertiesChanged();
        }
        protected virtual void setCollectionToElement<T>( string property, IEnumerable<T> value )
        {
            copyMissingElement( property );

            XME.WriteCollection<T>( _source.Root.Element( property ), value );

            OnPropertyChanged( property );
        }
        protected virtual void setModelCollectionToRoot<XmlModel>( IEnumerable<XmlModel> value ) where XmlModel : TriviaEngine.Abstract.XmlModel
        {
            foreach( var m in value )
            {
                m.WriteSource?.Invoke();
            }
            // ToList takes a snapshot of the models before RemoveNodes, because a lazy sequence
            // read from this document's own elements would be empty once they are removed. Each
            // added root is cloned from its model's document.
            var l = value.ToList();

            _source.Root.RemoveNodes();
            _source.Root.Add( l.Select( v => v._source.Root ) );

            AllPropertiesChanged();
        }
        protected virtual void setModelCollectionToElement<XmlModel>( string property, IEnumerable<XmlModel> value ) where XmlModel : TriviaEngine.Abstract.XmlModel
        {
            foreach( var m in value )
            {
                m.WriteSource?.Invoke();
            }
            var l = value.ToList();

            copyMissingElement( property );

            // Existing children are dropped and replaced by clones of the listed models' roots, in
            // list order.
            _source.Root.Element( property ).RemoveNodes();
            _source.Root.Element( property ).Add( l.Select( v => v._source.Root ) );

            OnPropertyChanged( property );
        }
        #endregion

        #region Overridden IXmlSerializable Members

        public XmlSchema GetSchema()
        {
            return null;
        }
        public virtual void ReadXml( XmlReader reader )
        {
            try
            {
                // Any load failure is logged and not rethrown, so a bad file leaves the model on
                // Default's content instead of failing the caller.
                _source = new XDocument( _XDocumentHeader, XElement.Load( reader ) );
            }
            catch( Exception ex )
            {
                ex.LogException();

                // On any read failure the document falls back to a copy of Default, so later edits
                // leave the type's Default unchanged.
                _source = new XDocument( this.Default );
            }
            finally
            {
                // Closed on failure too, so a file's stream is released either way.
                reader.Close();
            }

            // ReadSource lets a subclass pull its state from the new document. HasChanged is then
            // cleared because the model now matches what was loaded.
            this.ReadSource?.Invoke();
            AllPropertiesChanged();
            HasChanged = false;
        }
        public void ReadXml( FileInfo XmlSource )
        {
            // The reader owns the opened stream, and ReadXml closes it in its finally block.
            ReadXml( CreateXmlReader( XmlSource.OpenRead() ) );
        }

        public virtual void WriteXml( XmlWriter writer )
        {
            // WriteSource pushes a subclass's state into the document before it is written.
            WriteSource?.Invoke();

            _source.WriteTo( writer );

            // Closing the writer flushes it and, for the FileInfo overload, also closes the file.
            writer.Close();
            HasChanged = false;
        }
        public void WriteXml( FileInfo xmlTarget )
        {
            // Create truncates an existing file before writing.
            WriteXml( CreateXmlWriter( xmlTarget.Create() ) );
        }

        public sealed override string[] PropertyNames
        {
            get
            {
                // Names come from Default, not from the loaded document, with attributes first and
                // then elements: a Default root <Set Name="x"><Intro/><End/></Set> gives ["Name",
                // "Intro", "End"]. Every call rebuilds the array.
                return
                (
                    from A in Default.Root.Attributes()
                    select A.Name.LocalName
                ).Concat
                (
                    from E in Default.Root.Elements()
                    select E.Name.LocalName
                )
                .ToArray();
            }
        }

        public XmlReader GetReader()
        {
            return _source.CreateReader();
        }

        /// <summary>
        /// Edits made through this writer go straight into the document and raise no change
        /// notification.
        /// </summary>
        public XmlWriter GetWriter()
        {
            return _source.CreateWriter();
        }
        #endregion


        #region Get and Set

        /// <summary>
        /// Names not in PropertyNames throw InvalidOperationException on both get and set. A name
        /// that is an attribute of Default's root reaches the root attribute, any other an element.
        /// </summary>
        public virtual string this[ string key ]
        {
            get
            {
                if( PropertyNames.Contains( key ) )
                {
                    // Whether a name counts as a root attribute is decided by Default, not by the
                    // loaded document.
                    if( Default.Root.Attribute( key ) != null )
                        return getFromRootAttribute<string>( key );
                    return getFromElement<string>( key );
                }

                throw new InvalidOperationException( string.Format( "Cannot get specified value by name : {0}; A property by that name was not found.", key ) );
            }
            set
            {
                if( PropertyNames.Contains( key ) )
                {
                    if( Default.Root.Attribute( key ) != null )
                        setToRootAttribute( key, value );
                    else
                        setToElement( key, value );
                    return;
                }

                throw new InvalidOperationException( string.Format( "Cannot set specified value by name : {0}; A property by that name was not found.", key ) );
            }
        }

        #endregion
    }
}
