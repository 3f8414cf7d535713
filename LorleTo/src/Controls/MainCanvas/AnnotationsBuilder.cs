/*
 * Declares option sets for placing and styling captions and category labels on canvas cells. Only
 * CategoryImagePosition is a bit-flag set; every other enum picks one value.
 */
using System;

namespace LorleTo.Controls.MainCanvas
{
    internal enum CaptionPosition
    {
        OnImage,
        Underlined
    }

    internal enum CaptionType
    {
        Simple,
        BlackPlate
    }

    internal enum CategoryContainerPosition
    {
        Left,
        Center,
        Right
    }

    /// <summary>
    /// Values are distinct powers of two, so they combine: Top | Left gives 9, and HasFlag(Left) is
    /// true on it.
    /// </summary>
    [Flags]
    internal enum CategoryImagePosition
    {
        Top = 1,
        Bottom = 2,
        Right = 4,
        Left = 8
    }

    internal enum CategoryLayoutPosition
    {
        OnTop,
        OnImage
    }

    /// <summary>
    /// LongNormal and LongStroked share the value 0, so they compare equal and cannot be told apart
    /// at run time.
    /// </summary>
    internal enum CategoryMetaType
    {
        LongNormal = 0,
        LongStroked = 0,
        Short = 1,
        Long = 2,
        LongStyle3 = 3,
        ShortStyle3 = 4
    }

    internal enum CategoryTextPosition
    {
        Left,
        Center,
        Right
    }

    internal enum CategoryType
    {
        LongStyle1,
        LongStyle2,
        LongStyle3,
        LongStyle4,
        LongStyle5,
        ShortStyle1,
        ShortStyle2,
        ShortStyle3
    }
}
