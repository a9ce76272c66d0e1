/*
 * Defines attributes that attach a visibility flag and default values to enum values, plus helpers
 * that read rubrik descriptions and per-diameter length limits. Every attribute derives from
 * IsVisibleBaseAttribute, so visibility is read the same way on all of them.
 */
using Common.Data.Rubrik;
using Common.Model.Interfaces;
using BrideBex.Common.Extensions.Enums;
using System;
using System.ComponentModel;
using System.Linq;
using Passrohr.Data;
using Passrohr.Data.Grenzwerte;

namespace Common.Model.Passrohr
{
    public class IsVisibleBaseAttribute : Attribute
    {
        public bool IsVisible { get; set; }
        public IsVisibleBaseAttribute(bool isVisible)
        {
            IsVisible = isVisible;
        }
    }

    public class PipeLengthAttribute : IsVisibleBaseAttribute
    {
        public int DefaultLength { get; private set; }

        public bool IsEnabled { get; set; }

        /// <summary>
        /// DefaultLength of 0 means no default length is configured for the rubrik.
        /// </summary>
        public PipeLengthAttribute(bool HasLength, bool HasLengthEngaged = true, int DefaultLength = 0) : base(HasLength)
        {
            // HasLength becomes IsVisible through the base class, and HasLengthEngaged becomes
            // IsEnabled, defaulting to true. A length can therefore be visible yet disabled.
            this.DefaultLength = DefaultLength;
            IsEnabled = HasLengthEngaged;
        }
    }

    public class StartGeometryAttribute : IsVisibleBaseAttribute
    {
        public GeometryType DefaultSelection { get; private set; }

        public System.Collections.Generic.IEnumerable<GeometryType> Geometries { get; private set; }

        /// <summary>
        /// The first listed geometry is the default selection. With no geometries given,
        /// DefaultSelection is the enum's zero value and Geometries is empty. The boolean flag goes
        /// to IsVisible.
        /// </summary>
        public StartGeometryAttribute(bool HasDespChannel, params GeometryType[] geometries) : base(HasDespChannel)
        {
            DefaultSelection = geometries.FirstOrDefault();
            Geometries = geometries;
        }
    }

    public class EndGeometryAttribute : IsVisibleBaseAttribute
    {
        public GeometryType DefaultSelection { get; private set; }

        public System.Collections.Generic.IEnumerable<GeometryType> Geometries { get; private set; }
        /// <summary>
        /// Follows the same rule as the start attribute: the first geometry listed is the default
        /// selection.
        /// </summary>
        public EndGeometryAttribute(bool HasDespChannel, params GeometryType[] geometries) : base(HasDespChannel)
        {
            DefaultSelection = geometries.FirstOrDefault();
            Geometries = geometries;
        }
    }

    public class IsCutAngleVisibleAttribute : IsVisibleBaseAttribute
    {
        public IsCutAngleVisibleAttribute(bool isVisible) : base(isVisible)
        { }
    }
    public class TotalLengthVisible : IsVisibleBaseAttribute
    {
        public TotalLengthVisible(bool isVisible) : base(isVisible)
        { }

    }

    public static class PassrohrAttributeUtil
    {
        public static string GetRubrikDescription(this PassrohrRubrik rubrik)
        {
            var attribute = EnumAttributeHelper.GetAttributeOfType<DescriptionAttribute>(rubrik);
            return attribute.Description;
        }
        /// <summary>
        /// Looks up the first length range for the exact diameter. A diameter without a range, or
        /// an unlisted value type, gives 0. Example: Max with a range for diameter 300 returns that
        /// range's MaxLength.
        /// </summary>
        public static int GetLength(this DefaultValueType valueType, int diameter)
        {
            var lengthRange = PassrohrData.GrenzwertData.LengthRanges.FirstOrDefault(x => x.Diameter.Equals(diameter));
            if (lengthRange == null) { return 0; }
            switch (valueType)
            {
                case DefaultValueType.Max:
                    return lengthRange.MaxLength;
                case DefaultValueType.Min:
                    return lengthRange.MinLength;
                case DefaultValueType.Default:
                    return lengthRange.DefaultLength;
                default:
                    return 0;
            }
        }
    }
}
