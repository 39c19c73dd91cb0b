// Stand-in for the WPF types that the indicator names (System.Windows and its Media namespace),
// which don't run here. A Brush is only a colour value; nothing is rendered.

namespace System.Windows
{
    public enum TextAlignment
    {
        Left
    }
}

namespace System.Windows.Media
{
    public class Brush
    {
        private readonly uint argb;

        public Brush(uint argb)
        {
            this.argb = argb;
        }

        /// <summary>The colour as #AARRGGBB.</summary>
        public override string ToString()
        {
            return "#" + argb.ToString("X8");
        }
    }

    public static class Brushes
    {
        public static readonly Brush Transparent = new Brush(0x00FFFFFF);
        public static readonly Brush Tomato = new Brush(0xFFFF6347);
        public static readonly Brush LimeGreen = new Brush(0xFF32CD32);
        public static readonly Brush Red = new Brush(0xFFFF0000);
        public static readonly Brush Aquamarine = new Brush(0xFF7FFFD4);
        public static readonly Brush LawnGreen = new Brush(0xFF7CFC00);
    }
}

// Named by the indicator's using directives; it uses none of their types.
namespace System.Windows.Documents { }
namespace System.Windows.Interop { }
namespace System.Windows.Media.Animation { }
namespace System.Windows.Shapes { }
