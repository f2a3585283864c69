/*
 * Lets subclasses supply behaviour. Default throws unless overridden, and ReadSource and
 * WriteSource return null when a subclass does not override them.
 */
using System;
using System.Xml.Linq;

namespace TriviaEngine.Abstract
{
    public partial class CryptXDocument : XDocument
    {
        protected virtual XDocument Default { get { throw new NotImplementedException("Must implement Default property."); } }
        public virtual Action ReadSource { get { return null; } }
        public virtual Action WriteSource { get { return null; } }
    }
}
