// Stand-in for the platform's own resource ids (android.R).
namespace Android
{
    public static class Resource
    {
        public static class Id
        {
            public const int Empty = 16908292;
        }
    }
}
