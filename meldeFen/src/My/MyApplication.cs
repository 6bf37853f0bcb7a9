namespace meldeFen.My
{
    internal partial class MyApplication
    {
    }
}
