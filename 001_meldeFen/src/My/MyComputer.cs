namespace meldeFen.My
{
    public partial class MyComputer
    {
    }
}
