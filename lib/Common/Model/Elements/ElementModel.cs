/*
 * Tags element classes with a BauteilType and gives them a common base. From that tag and the
 * element's Type string, the base derives the article number, the Rubrik and the anchor. Geometry
 * values are plain settable properties, which subclasses may override to compute from file data.
 */
using Common.ManholeUtil;
using Common.Model.Elements.Anker;
using Common.Model.Interfaces;
using Common.Model.Utils;
using BrideBex.Common.Data.CadFiles;
using System;

namespace Common.Model.Elements
{
    /// <summary>
    /// Read back through GetType(), so the tag on the concrete subclass decides the article number,
    /// not the tag on a base class.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class BauteilTypeAttribute : Attribute
    {
        public readonly BauteilType Type;

        public BauteilTypeAttribute(BauteilType type)
        {
            this.Type = type;
        }
    }

    /// <summary>
    /// Diameter, Height and Weight are auto-properties that raise no change events, so subclasses
    /// must announce them themselves.
    /// </summary>
    public abstract class ElementModel : IArtikelNummer, IAnchor
    {

        public abstract string Type { get; set; }

        /// <summary>
        /// Static, so one directory is shared by every element instance.
        /// </summary>
        public static string AnchorDirectory { get; set; }

        public virtual string Rubrik
        {
            get
            {
                return RubrikUtil.GetRubrik(ArticleNumber);
            }
        }

        public virtual int UpperDiameter { get; set; }
        public int Diameter { get; set; }
        public int Height { get; set; }
        public virtual int WallThickness { get; set; }
        public virtual int Bottom { get; set; }
        public virtual double SleeveHeightTop { get; set; }
        public virtual double SleeveHeightBottom { get; set; }

        /// <summary>
        /// Absolute difference of the two sleeve heights. For example, top 120 and bottom 80 give
        /// 40, and the swapped values give 40 as well.
        /// </summary>
        public double SleeveDelta
        {
            get
            {
                return Math.Abs(SleeveHeightTop - SleeveHeightBottom);
            }
        }

        public double Weight { get; set; }

        public virtual string ArticleNumber
        {
            get
            {
                // Looked up on each read, so a change of Type is reflected at once without any
                // cached value.
                var bauteilType = GetType().GetAttribute<BauteilTypeAttribute>();

                return ArticleNumberUtil.GetArticleNumber(bauteilType, Type);
            }
        }

        /// <summary>
        /// Loads the anchor file for this element and adds one location per index from 0 to count -
        /// 1, placed by the element's own BauteilType attribute. A count of 0 or less leaves the loaded locations as
        /// they were.
        /// </summary>
        public virtual Anchor GetAnchor(double zTransform, int count)
        {
            Anchor anchor = Utils.AnchorUtil.GetAnchorFile(this);

            for (int index = 0; index < count; ++index)
            {
                anchor.Locations.Add(AnchorUtils.GetAnchorLocation(this, zTransform, index, BauteilType.USE_CLASS_ATTRIBUTE));
            }

            return anchor;
        }
    }
}
