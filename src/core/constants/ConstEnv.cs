namespace draterex.core.constants
{
    public static class ConstEnv
    {
        /// <summary>
        /// True in the dev (Debug) build.
        /// </summary>
#if DEBUG
        public const bool IsDevApp = true;
#else
        public const bool IsDevApp = false;
#endif
    }

    public enum EnumHost
    {
    }
}
