namespace SELVOMEX
{
    // Type of Config's field MItest (Config.TestAndBlackBoxFiles.cs), which nothing reads or writes.
    class Invoker
    {
    }
}
