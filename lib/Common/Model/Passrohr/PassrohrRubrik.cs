/*
 * Defines the pipe categories, each tagged with a display description, length settings (whether it
 * has a length, whether that length is engaged, a default length), the geometry types allowed at
 * start and end with a flag for a desp channel at each end, and flags for cut-angle and
 * total-length visibility.
 */
using System.ComponentModel;

namespace Common.Model.Passrohr
{
    public enum PassrohrRubrik
    {
        /// <summary>
        /// PIPE_LAYER is the only member with TotalLengthVisible(true); it runs from a GLM start to
        /// an SP end.
        /// </summary>
        [Description("Rohrverlegung"), PipeLength(HasLength: true, HasLengthEngaged: false, DefaultLength: 0), StartGeometry(HasDespChannel: false, GeometryType.GLM), EndGeometry(HasDespChannel: false, GeometryType.SP), IsCutAngleVisible(false), TotalLengthVisible(true)]
        PIPE_LAYER,

        /// <summary>
        /// A0101 accepts GLM or SP at both ends, with HasDespChannel true at each.
        /// </summary>
        [Description("A0101 Passrohr"), PipeLength(HasLength: true, HasLengthEngaged: true, DefaultLength: 0), StartGeometry(HasDespChannel: true, GeometryType.GLM, GeometryType.SP), EndGeometry(HasDespChannel: true, GeometryType.GLM, GeometryType.SP), IsCutAngleVisible(false), TotalLengthVisible(false)]
        A0101,

        /// <summary>
        /// A0104 is the only member with a nonzero DefaultLength, 1000.
        /// </summary>
        [Description("A0104 Gelenkrohr"), PipeLength(HasLength: true, HasLengthEngaged: false, DefaultLength: 1000), StartGeometry(HasDespChannel: false, GeometryType.GLM), EndGeometry(HasDespChannel: false, GeometryType.SP), IsCutAngleVisible(false), TotalLengthVisible(false)]
        A0104,

        /// <summary>
        /// A0107 and A0109 both start BLUNT and differ only in the end geometry: SP here, GLM
        /// below.
        /// </summary>
        [Description("A0107 Anschlussrohr SP"), PipeLength(HasLength: true, HasLengthEngaged: false, DefaultLength: 0), StartGeometry(HasDespChannel: false, GeometryType.BLUNT), EndGeometry(HasDespChannel: false, GeometryType.SP), IsCutAngleVisible(false), TotalLengthVisible(false)]
        A0107,

        [Description("A0109 Anschlussrohr GLM"), PipeLength(HasLength: true, HasLengthEngaged: false, DefaultLength: 0), StartGeometry(HasDespChannel: false, GeometryType.BLUNT), EndGeometry(HasDespChannel: false, GeometryType.GLM), IsCutAngleVisible(false), TotalLengthVisible(false)]
        A0109,

        [Description("A0121 Rohrschnitt gerade"), PipeLength(HasLength: true, HasLengthEngaged: true, DefaultLength: 0), StartGeometry(HasDespChannel: true, GeometryType.GLM, GeometryType.SP), EndGeometry(HasDespChannel: false, GeometryType.BLUNT), IsCutAngleVisible(false), TotalLengthVisible(false)]
        A0121,

        /// <summary>
        /// A0122 matches A0121 except for its ASLANT end and is the only member with
        /// IsCutAngleVisible(true).
        /// </summary>
        [Description("A0122 Rohrschnitt schräg"), PipeLength(HasLength: true, HasLengthEngaged: true, DefaultLength: 0), StartGeometry(HasDespChannel: true, GeometryType.GLM, GeometryType.SP), EndGeometry(HasDespChannel: false, GeometryType.ASLANT), IsCutAngleVisible(true), TotalLengthVisible(false)]
        A0122
    }
}
