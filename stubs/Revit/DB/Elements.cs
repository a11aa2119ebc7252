// Plain stand-in for the Revit host's API (not the real Autodesk library), written from the
// add-in's callers. Documents, element ids and the element kinds the add-in names.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    /// <summary>
    /// A model. The host sets its title and path and adds elements to it.
    /// </summary>
    public class Document
    {
        private readonly Dictionary<ElementId, Element> m_elements = new Dictionary<ElementId, Element>();
        private int m_lastId;

        public Document() : this("", "") { }

        public Document(string title, string pathName)
        {
            Title = title;
            PathName = pathName;
        }

        public string Title { get; set; }

        public string PathName { get; set; }

        /// <summary>
        /// Host side: puts the element in this document and gives it the next id (1, 2, ...).
        /// </summary>
        public ElementId AddElement(Element element)
        {
            if (element == null)
                throw new ArgumentNullException(nameof(element));
            ElementId id = new ElementId(++m_lastId);
            element.Id = id;
            m_elements[id] = element;
            return id;
        }

        /// <summary>Null when no element of this document has the id.</summary>
        public Element GetElement(ElementId id)
        {
            if (id == null)
                return null;
            Element element;
            return m_elements.TryGetValue(id, out element) ? element : null;
        }
    }

    /// <summary>
    /// An element's id, equal to any other id with the same value.
    /// </summary>
    public class ElementId : IEquatable<ElementId>
    {
        public ElementId(int id) { IntegerValue = id; }

        public int IntegerValue { get; }

        public bool Equals(ElementId other)
        {
            return !ReferenceEquals(other, null) && other.IntegerValue == IntegerValue;
        }

        public override bool Equals(object obj) { return Equals(obj as ElementId); }

        public override int GetHashCode() { return IntegerValue; }

        public static bool operator ==(ElementId a, ElementId b)
        {
            return ReferenceEquals(a, null) ? ReferenceEquals(b, null) : a.Equals(b);
        }

        public static bool operator !=(ElementId a, ElementId b) { return !(a == b); }

        public override string ToString() { return IntegerValue.ToString(); }
    }

    /// <summary>
    /// Something in a document. Its id is set when the host adds it to a document.
    /// </summary>
    public class Element
    {
        public ElementId Id { get; internal set; }

        /// <summary>
        /// Host side: whether the element is driven by a curve (what ElementIsCurveDrivenFilter
        /// passes).
        /// </summary>
        public bool CurveDriven { get; set; }

        /// <summary>The change type that matches any change of an element.</summary>
        public static ChangeType GetChangeTypeAny() { return ChangeType.Any; }
    }

    /// <summary>An element shaped by one curve.</summary>
    public class CurveElement : Element
    {
        public Curve GeometryCurve { get; set; }
    }

    public class DetailLine : CurveElement { }

    public class DetailArc : CurveElement { }

    public class Group : Element { }

    public class TextNote : Element { }

    public class GraphicsStyle : Element { }

    public class View : Element { }

    /// <summary>
    /// Elements handed back to the host by a failed command.
    /// </summary>
    public class ElementSet
    {
    }

    public class GeometryObject { }

    /// <summary>A curve; an unbound arc is a full circle.</summary>
    public class Curve : GeometryObject
    {
        public bool IsBound { get; set; }
    }

    public class Reference { }

    public class Category
    {
        public Color LineColor { get; set; }
    }

    public class Categories { }

    public class CategoryNameMap { }

    public class Color
    {
        public Color(byte red, byte green, byte blue)
        {
            Red = red;
            Green = green;
            Blue = blue;
        }

        public byte Red { get; }

        public byte Green { get; }

        public byte Blue { get; }
    }

    public enum DisplayUnitType
    {
        DUT_METERS,
        DUT_CENTIMETERS,
        DUT_MILLIMETERS,
        DUT_DECIMAL_FEET,
        DUT_FEET_FRACTIONAL_INCHES,
        DUT_FRACTIONAL_INCHES,
        DUT_DECIMAL_INCHES,
        DUT_METERS_CENTIMETERS
    }
}
