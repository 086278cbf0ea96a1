// Stand-in for Mono.Android's base types and the namespaces the app imports.
namespace Java.Lang
{
    // Adapters and other peers are IDisposable and stay usable after Dispose, as Java peers do.
    public class Object : System.IDisposable
    {
        public void Dispose()
        {
        }
    }
}

namespace Android
{
    public sealed class Resource
    {
        public sealed class Layout
        {
            public const int SimpleListItem1 = 17367043;
        }
    }
}

namespace Android.OS
{
    public sealed class Bundle : Java.Lang.Object
    {
    }
}

namespace Android.Graphics
{
    public struct Color
    {
        readonly string name;

        Color(string name)
        {
            this.name = name;
        }

        public static Color DarkOrange => new Color("DarkOrange");
        public static Color DarkGreen => new Color("DarkGreen");
        public static Color Red => new Color("Red");

        public override string ToString() => name;
    }
}

namespace Android.Runtime { static class Namespace { } }
namespace Android.Content.PM { static class Namespace { } }
namespace Android.Database { static class Namespace { } }
namespace Android.Provider { static class Namespace { } }
namespace Android.Views.Animations { static class Namespace { } }
