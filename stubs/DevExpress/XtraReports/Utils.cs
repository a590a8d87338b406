// Stand-in for DevExpress.Utils.PointFloat: a control's location on a report band.
namespace DevExpress.Utils
{
    public struct PointFloat
    {
        public float X, Y;

        public PointFloat(float x, float y)
        {
            X = x; Y = y;
        }
    }
}
