using UnityEngine;
using Assets.Scripts.Xiaochu;

namespace Assets.Scripts.Xiaochu
{
    /// <summary>
    /// Evaluates a cubic Bezier curve from four control points in polynomial form.
    /// </summary>
    public class PointOnCubicBezier
    {
        private Vector2 point;
        private Vector2 p1, p2, p3, p4;

        public PointOnCubicBezier(Vector2 p1, Vector2 p2, Vector2 p3, Vector2 p4)
        {
            this.p1 = p1;
            this.p2 = p2;
            this.p3 = p3;
            this.p4 = p4;
            this.point = new Vector2(0.0f, 0.0f);
        }

        /// <summary>
        /// t runs from 0 at p1 to 1 at p4; values outside that extrapolate. The returned Vector2 is
        /// a copy of a reused field.
        /// </summary>
        public Vector2 getPoint(float t)
        {
            float mug, mug2, mub, tmpx;
            float mum, mum2, mub2, tmpy;

            // Coefficients c, b, a of a*t^3 + b*t^2 + c*t + p1, computed separately for x and y.
            mug = 3 * (p2.x - p1.x);
            tmpx = 3 * (p3.x - p2.x) - mug;
            mug2 = p4.x - p1.x - mug - tmpx;

            mub2 = 3 * (p2.y - p1.y);
            tmpy = 3 * (p3.y - p2.y) - mub2;
            mub = p4.y - p1.y - mub2 - tmpy;
            float tp = t * t;
            float tpt = tp * t;

            point.x = (mug2 * tpt) + (tmpx * tp) + (mug * t) + p1.x;
            point.y = (mub * tpt) + (tmpy * tp) + (mub2 * t) + p1.y;

            return point;
        }
    }
}
