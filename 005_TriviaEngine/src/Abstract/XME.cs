/*
 * Converts between .NET values and the text of XML elements or attributes. The static constructor
 * fills two type-keyed tables, one of reader delegates and one of writer delegates. The public
 * extension methods Read, Write, ReadCollection and WriteCollection look up the delegate for the
 * requested type and call it. Each private translator gets or sets the node's text through
 * _getValue and _setValue. Composite types such as brushes and dates are built from the simpler
 * translators.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Xml;
using System.Xml.Linq;

namespace TriviaEngine.Abstract {
	/// <summary>Provides services for translating basic .Net types into XML constructs and vice-versa.</summary>
	public static class XME {
		#region Static members
		/// <summary>
		/// Each value is a Func&lt;XObject, T&gt; whose T matches the key; Read casts it back to
		/// that exact delegate type.
		/// </summary>
		static readonly Dictionary<Type, object> _dctTypeReader;
		/// <summary>
		/// Each value is an Action&lt;XObject, T&gt; whose T matches the key.
		/// </summary>
		static readonly Dictionary<Type, object> _dctTypeWriter;
		static XME() {
			_dctTypeReader = new Dictionary<Type, object>();
			_dctTypeWriter = new Dictionary<Type, object>();

			// T is inferred from each reader's return type, and that T decides which _write
			// overload the method group resolves to. Order does not matter here, because composite
			// translators look up their parts only when they run.
			AddType(_readString, _write);
			AddType(_readChar, _write);
			AddType(_readSByte, _write);
			AddType(_readByte, _write);
			AddType(_readShort, _write);
			AddType(_readUShort, _write);
			AddType(_readInt, _write);
			AddType(_readUInt, _write);
			AddType(_readULong, _write);
			AddType(_readLong, _write);
			AddType(_readFloat, _write);
			AddType(_readDouble, _write);
			AddType(_readBool, _write);
			AddType(_readPoint, _write);
			AddType(_readColor, _write);
			AddType(_readDateTime, _write);
			AddType(_readTimeSpan, _write);
			AddType(_readGuid, _write);
			AddType(_readFontWeight, _write);
			AddType(_readLGB, _write);
			AddType(_readGS, _write);
			AddType(_readFontFamily, _write);
			AddType(_readLEDState, _write);

			AddType(_readButtons, _write);
			AddType(_readDirectoryInfo, _write);
		}
		/// <summary>Adds data parsing functions to the XME Reader/Writer function collection</summary>
		/// <typeparam name="T">The targeted type of the read and write functions.</typeparam>
		/// <param name="readerFunc">An <em>XML to variable type</em> translation function.</param>
		/// <param name="writerFunc">A <em>variable-type to XML</em> construct translation function.</param>
		public static void AddType<T>(Func<XObject, T> readerFunc, Action<XObject, T> writerFunc) {
			// The first registration for a type wins; later calls for the same T are ignored, so
			// callers cannot replace a built-in translator.
			if (!_dctTypeReader.ContainsKey(typeof(T))) _dctTypeReader.Add(typeof(T), readerFunc);
			if (!_dctTypeWriter.ContainsKey(typeof(T))) _dctTypeWriter.Add(typeof(T), writerFunc);
		}
		#endregion

		#region Accessors
		/// <summary>
		/// Needs an exact type match, with no base-class fallback. A type that has no reader throws
		/// NotImplementedException.
		/// </summary>
		public static valueType Read<valueType>(this XObject source) {
			Type NT;
			if (_dctTypeReader.ContainsKey(NT = typeof(valueType))) return ((_dctTypeReader[NT] as Func<XObject, valueType>)(source));
			throw new NotImplementedException(string.Format("Cannot read values of type {0} : Type reader not found.", NT.Name));
		}
		public static IEnumerable<valueType> ReadCollection<valueType>(this XElement source) {
			Type NT;
			// Select is lazy, so each child element is read only when the result is enumerated,
			// and a parse error appears at that point. Every child element is read whatever its
			// name.
			if (_dctTypeReader.ContainsKey(NT = typeof(valueType))) return source.Elements().Select(_dctTypeReader[typeof(valueType)] as Func<XObject, valueType>);
			throw new NotImplementedException(string.Format("Cannot read values of type {0} : type reader not vound.", NT.Name));
		}

		public static void Write<valueType>(this XObject target, valueType value) {
			Type NT;
			// If there is no exact match, NT becomes the first registered key that valueType
			// derives from. The method group was bound to typeof(valueType) before that
			// assignment. The base-type writer still passes the cast because Action is
			// contravariant for reference types.
			if (_dctTypeWriter.ContainsKey(NT = typeof(valueType)) || (NT = _dctTypeWriter.Keys.FirstOrDefault(NT.IsSubclassOf)) != null) {
				(_dctTypeWriter[NT] as Action<XObject, valueType>)(target, value);
				return;
			}
			throw new NotImplementedException(string.Format("Cannot write values of type {0} : Type writer not found.", typeof(valueType).Name));
		}
		public static void WriteCollection<valueType>(this XElement target, IEnumerable<valueType> source) {
			Type Key = typeof(valueType);
			// Unlike Write, this needs an exact type match.
			if (_dctTypeWriter.ContainsKey(Key)) {
				// Removes all existing child nodes, including text, so the collection replaces
				// what was there; attributes are kept.
				target.RemoveNodes();
				foreach (XElement E in source.Select(S => {
					// Each item goes into an element named after the short type name, for example
					// GradientStop becomes <GradientStop>.
					XElement R = new XElement(Key.Name);
					(_dctTypeWriter[typeof(valueType)] as Action<XObject, valueType>)(R, S);
					return R;
				}))
					target.Add(E);
				return;
			}
			throw new NotImplementedException(string.Format("Cannot write values of type {0} : Type writer not found.", Key.Name));
		}
		#endregion

		#region Low level data translation
		/// <summary>
		/// Only elements and attributes carry text. For an element, Value is the joined text of all
		/// its descendants. Any other node type throws ArgumentException.
		/// </summary>
		static string _getValue(this XObject source) {
			switch (source.NodeType) {
				case XmlNodeType.Element:
					return (source as XElement).Value;
				case XmlNodeType.Attribute:
					return (source as XAttribute).Value;
				default:
					throw new ArgumentException("Argument lacks a 'Value' property.");
			}
		}
		/// <summary>
		/// For an element, setting Value replaces its child nodes with one text node.
		/// </summary>
		static void _setValue(this XObject target, string value) {
			switch (target.NodeType) {
				case XmlNodeType.Element:
					(target as XElement).Value = value;
					return;
				case XmlNodeType.Attribute:
					(target as XAttribute).Value = value;
					return;
				default:
					throw new ArgumentException("Argument lacks a 'Value' property.");
			}
		}
		#region Char
		static char _readChar(XObject source) {
			// First throws InvalidOperationException on empty text; any characters after the first
			// are ignored.
			return _getValue(source).First();
		}
		static void _write(XObject target, char value) {
			_setValue(target, value.ToString());
		}
		#endregion

		#region String
		static string _readString(XObject source) {
			return _getValue(source);
		}
		static void _write(XObject target, string value) {
			_setValue(target, value);
		}
		#endregion

		#region SByte
		static sbyte _readSByte(XObject source) {
			// Hex text holds the two's-complement bits: -1 is written as "FF", and parsing "FF" as
			// an sbyte gives back -1.
			return sbyte.Parse(_getValue(source), System.Globalization.NumberStyles.HexNumber);
		}
		static void _write(XObject target, sbyte value) {
			_setValue(target, value.ToString("X"));
		}
		#endregion

		#region Byte
		static byte _readByte(XObject source) {
			// Upper-case hex without padding, for example 10 is written as "A" and 255 as "FF".
			return byte.Parse(_getValue(source), System.Globalization.NumberStyles.HexNumber);
		}
		static void _write(XObject target, byte value) {
			_setValue(target, value.ToString("X"));
		}
		#endregion

		#region Short
		static short _readShort(XObject source) {
			// All integer and floating readers decode Base64 and then read the bytes with
			// BitConverter in machine byte order. On a little-endian machine, an int of 1 is the
			// bytes 01 00 00 00, which is "AQAAAA==".
			return BitConverter.ToInt16(Convert.FromBase64String(_getValue(source)), 0);
		}
		static void _write(XObject target, short value) {
			_setValue(target, value.ToBase64String());
		}
		#endregion

		#region UShort
		static ushort _readUShort(XObject source) {
			return BitConverter.ToUInt16(Convert.FromBase64String(_getValue(source)), 0);
		}
		static void _write(XObject target, ushort value) {
			_setValue(target, value.ToBase64String());
		}
		#endregion

		#region Int
		static int _readInt(XObject source) {
			return BitConverter.ToInt32(Convert.FromBase64String(_getValue(source)), 0);
		}
		static void _write(XObject target, int value) {
			_setValue(target, value.ToBase64String());
		}
		#endregion

		#region UInt
		static uint _readUInt(XObject source) {
			return BitConverter.ToUInt32(Convert.FromBase64String(_getValue(source)), 0);
		}
		static void _write(XObject target, uint value) {
			_setValue(target, value.ToBase64String());
		}
		#endregion

		#region Long
		static long _readLong(XObject source) {
			return BitConverter.ToInt64(Convert.FromBase64String(_getValue(source)), 0);
		}
		static void _write(XObject target, long value) {
			_setValue(target, value.ToBase64String());
		}
		#endregion

		#region ULong
		static ulong _readULong(XObject source) {
			return BitConverter.ToUInt64(Convert.FromBase64String(_getValue(source)), 0);
		}
		static void _write(XObject target, ulong value) {
			_setValue(target, value.ToBase64String());
		}
		#endregion

		#region Float
		static float _readFloat(XObject source) {
			return BitConverter.ToSingle(Convert.FromBase64String(_getValue(source)), 0);
		}
		static void _write(XObject target, float value) {
			_setValue(target, value.ToBase64String());
		}
		#endregion

		#region Double
		static double _readDouble(XObject source) {
			return BitConverter.ToDouble(Convert.FromBase64String(_getValue(source)), 0);
		}
		static void _write(XObject target, double value) {
			_setValue(target, value.ToBase64String());
		}
		#endregion

		#region Bool
		static bool _readBool(XObject source) {
			// bool.Parse accepts "True" or "False" in any case, which matches what ToString
			// writes.
			return bool.Parse(_getValue(source));
		}
		static void _write(XObject target, bool value) {
			_setValue(target, value.ToString());
		}
		#endregion

		#region Point
		static Point _readPoint(XObject source) {
			return Point.Parse(_getValue(source));
		}
		static void _write(XObject target, Point value) {
			// Written with the invariant culture, so the comma separator does not change with the
			// machine's locale.
			_setValue(target, value.ToString(System.Globalization.CultureInfo.InvariantCulture));
		}
		#endregion

		#region Color
		static Color _readColor(XObject source) {
			// ToString gives the #AARRGGBB form, for example "#FFFF0000" for opaque red, and
			// ColorConverter parses it back.
			return (Color)ColorConverter.ConvertFromString(_getValue(source));
		}
		static void _write(XObject target, Color value) {
			_setValue(target, value.ToString());
		}
		public static XElement AsXElement(this Color value) => value.AsXElement("Color");
		/// <summary>
		/// Produces an element whose text is the same #AARRGGBB string the Color writer stores.
		/// </summary>
		public static XElement AsXElement(this Color value, string colorName) => new XElement(colorName, value.ToString());
		#endregion

		#region DateTime
		static DateTime _readDateTime(XObject source) {
			// Only the tick count is stored, so the restored DateTime has Kind Unspecified
			// whatever its Kind was when written.
			return new DateTime(_readLong(source));
		}
		static void _write(XObject target, DateTime value) {
			_write(target, value.Ticks);
		}
		#endregion

		#region TimeSpan
		static TimeSpan _readTimeSpan(XObject source) {
			// Uses the same Base64 long encoding as DateTime.
			return TimeSpan.FromTicks(_readLong(source));
		}
		static void _write(XObject target, TimeSpan value) {
			_write(target, value.Ticks);
		}
		#endregion

		#region Guid
		static Guid _readGuid(XObject source) {
			return Guid.Parse(_readString(source));
		}
		static void _write(XObject target, Guid value) {
			_write(target, value.ToString());
		}
		#endregion

		#region FontWeight
		static FontWeight _readFontWeight(XObject source) {
			// Stored as the OpenType weight number through the Base64 int encoding; Bold is 700.
			return FontWeight.FromOpenTypeWeight(_readInt(source));
		}
		static void _write(XObject target, FontWeight value) {
			_write(target, value.ToOpenTypeWeight());
		}
		#endregion

		#region LinearGradientBrush
		static LinearGradientBrush _readLGB(XObject source) {
			// Child elements are read as gradient stops. The start and end points come from the
			// StartPosition and EndPosition attributes, so source must be an XElement.
			return new LinearGradientBrush(new GradientStopCollection((source as XElement).ReadCollection<GradientStop>()), _readPoint((source as XElement).Attribute("StartPosition")), _readPoint((source as XElement).Attribute("EndPosition")));
		}
		static void _write(XObject source, LinearGradientBrush value) {
			(source as XElement).WriteCollection(value.GradientStops);
			// The position attributes are created when the element lacks them, then updated.
			(source as XElement).SetAttributeValue("StartPosition", string.Empty);
			(source as XElement).SetAttributeValue("EndPosition", string.Empty);
			_write((source as XElement).Attribute("StartPosition"), value.StartPoint);
			_write((source as XElement).Attribute("EndPosition"), value.EndPoint);
		}
		#endregion

		#region GradientStop
		static GradientStop _readGS(XObject source) {
			// The stop color is the element text, and Offset is an attribute in the Base64 double
			// encoding.
			return new GradientStop(_readColor(source), _readDouble((source as XElement).Attribute("Offset")));
		}
		static void _write(XObject source, GradientStop value) {
			// Sets the element text first; the Offset attribute is added after that.
			_write(source, value.Color);
			(source as XElement).SetAttributeValue("Offset", value.Offset.ToBase64String());

		}
		public static XElement AsXElement(this GradientStop value) {
			// Uses the same layout as the GradientStop writer but names the element "Stop".
			// ReadCollection ignores element names, so these elements can still be read as stops.
			return new XElement("Stop", new XAttribute("Offset", value.Offset.ToBase64String()), value.Color.ToString());
		}
		#endregion

		#region FontFamily
		static FontFamily _readFontFamily(XObject source) {
			// The stored text is the font family's Source string, as the writer saves it.
			return new FontFamily(_readString(source));
		}
		static void _write(XObject source, FontFamily value) {
			_write(source, value.Source);
		}
		#endregion

		#region FileInfo
		static FileInfo _readFileInfo(XObject source) {
			// Stores and restores the full path only.
			return new FileInfo(_readString(source));
		}
		static void _write(XObject source, FileInfo value) {
			_write(source, value.FullName);
		}
		#endregion

		#region DirectoryInfo
		static DirectoryInfo _readDirectoryInfo(XObject source) {
			return new DirectoryInfo(_readString(source));
		}
		static void _write(XObject source, DirectoryInfo value) {
			_write(source, value.FullName);
		}
		#endregion

		static Transceiver.Button _readButtons(XObject source) {
			// Reads the element Value directly rather than going through _getValue, so the node
			// must be an XElement. Enum.Parse is case-sensitive and accepts a member name or a
			// number.
			return (Transceiver.Button)Enum.Parse(typeof(Transceiver.Button), (source as XElement).Value);
		}
		static void _write(XObject source, Transceiver.Button value) {
			(source as XElement).Value = value.ToString();
		}

		static Transceiver.LEDState _readLEDState(XObject source) {
			// Goes through the public Read and Write dispatch, so it works on both elements and
			// attributes.
			return (Transceiver.LEDState)Enum.Parse(typeof(Transceiver.LEDState), source.Read<string>());
		}
		static void _write(XObject target, Transceiver.LEDState value) {
			target.Write(value.ToString());
		}


		#endregion
	}
}
