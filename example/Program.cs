namespace Branonor.Example
{
    /// <summary>The library's short example: each part shows its jobs on input made here.</summary>
    public static class Program
    {
        public static void Main()
        {
            KronoDeskExample.Run();
            SpiraKronoExample.Run();
            DataModelExample.Run();
            ElsaLixExample.Run();
        }
    }
}
