namespace meldeFen.My
{
    public partial class MyApplication
    {
    }
}
