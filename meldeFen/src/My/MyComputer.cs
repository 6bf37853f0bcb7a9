namespace meldeFen.My
{
    internal partial class MyComputer
    {
    }
}
