/*
 * Lists anchor variants, each tied to a file name by its File attribute; values marked
 * KugelKopfAnker make HatKugel return true.
 */
namespace Common.ManholeUtil;

public enum AnchorType
{
    [KugelKopfAnker()]
    [File("KKA-55.re2x")]
    AT_KKA0055,

    [KugelKopfAnker()]
    [File("KKA-85.re2x")]
    AT_KKA0085,

    [KugelKopfAnker()]
    [File("KKA-85-74.re2x")]
    AT_KKA0085_74,

    [KugelKopfAnker()]
    [File("KKA-95.re2x")]
    AT_KKA0095,

    [KugelKopfAnker()]
    [File("KKA-120.re2x")]
    AT_KKA0120,

    [KugelKopfAnker()]
    [File("KKA-165.re2x")]
    AT_KKA0165,

    /// <summary>
    /// The last two values have no KugelKopfAnker marker, so HatKugel returns false for them.
    /// </summary>
    [File("KA-18-90.re2x")]
    AT_KA90,
    
    [File("Versetzhuelse-25-90.re2x")]
    Versetzhuelse_90,
}
