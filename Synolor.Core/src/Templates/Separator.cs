/*
 * Describes a line on the grid: a start point, a Length along its direction, a Width for its
 * thickness, a style type and a color, with Vertical giving the direction. Position, size, type
 * and direction are fixed at construction; only Color can change afterwards.
 */
namespace Synolor.Core.Templates
{
    public class Separator : IGridItem
    {
        private int _x;
        private int _y;
        private int _width;
        private int _length;
        private string _type;
        /// <summary>
        /// The default color, kept by the constructors that take no color.
        /// </summary>
        private string _color = "#000000";

        public Separator(string type, string color)
        {
            _type = type;
            _color = color;
        }

        /// <summary>
        /// Infers the orientation: a zero lineWidth means vertical with the length taken from
        /// lineHeight; otherwise lineWidth is the length. Thickness is fixed at 2. For example, (3,
        /// 0, 0, 4) gives a vertical line of length 4 at x=3. The given color replaces the default,
        /// even when null.
        /// </summary>
        public Separator(int x, int y, int lineWidth, int lineHeight, string type, string color)
        {
            _x = x;
            _y = y;
            _width = 2;
            _type = type;
            Vertical = lineWidth == 0;
            _length = !Vertical ? lineWidth : lineHeight;
            _color = color;
        }

        public Separator(int x, int y, int lineWidth, int lineHeight, string type)
        {
            _x = x;
            _y = y;
            _width = 2;
            _type = type;
            Vertical = lineWidth == 0;
            _length = !Vertical ? lineWidth : lineHeight;
        }

        /// <summary>
        /// Takes the orientation and thickness directly. GridTemplate uses this form when it
        /// derives separators from sections.
        /// </summary>
        public Separator(int x, int y, int width, int length, bool isVertical, string type = null)
        {
            _x = x;
            _y = y;
            _width = width;
            _length = length;
            _type = type;
            Vertical = isVertical;
        }

        /// <summary>
        /// Copies all values, so the copy can be recolored without affecting the source.
        /// </summary>
        public Separator(Separator s)
        {
            _x = s.X;
            _y = s.Y;
            _width = s.Width;
            _length = s.Length;
            _type = s.Type;
            Color = s.Color;
            Vertical = s.Vertical;
        }

        public int X
        {
            get
            {
                return _x;
            }
        }

        public int Y
        {
            get
            {
                return _y;
            }
        }

        public int Width
        {
            get
            {
                return _width;
            }
        }

        public int Length
        {
            get
            {
                return _length;
            }
        }

        public string Type
        {
            get
            {
                return _type;
            }
        }

        public string Color
        {
            get
            {
                return _color;
            }

            set
            {
                _color = value;
            }
        }

        public bool Vertical { get; private set; }

        public override string ToString()
        {
            return string.Format("[x:{0},y:{1},length:{2},type:{3}], color:{4}", X, Y, Length, Type, Color);
        }
    }
}
