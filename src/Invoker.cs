namespace SELVOMEX
{
    // Type of Config's field MItest (Config.6.cs), which nothing reads or writes.
    class Invoker
    {
    }
}
