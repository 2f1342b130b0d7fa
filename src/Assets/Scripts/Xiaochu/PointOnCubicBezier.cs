/*
 * Evaluates a cubic Bézier curve at parameter t from four control points, using the expanded
 * polynomial form a·t³ + b·t² + c·t + p1 on each axis.
 */
using UnityEngine;
using Assets.Scripts.Xiaochu;

namespace Assets.Scripts.Xiaochu
{
    public class PointOnCubicBezier
    {
        /// <summary>
        /// Reused buffer; because Vector2 is a struct, each getPoint result is returned as a copy.
        /// </summary>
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
        /// At t=0 the result is p1. At t=1 it is ax+bx+cx+p1, which works out to p4. The
        /// coefficients are recomputed on every call.
        /// </summary>
        public Vector2 getPoint(float t)
        {
            float ax, bx, cx;
            float ay, by, cy;

            cx = 3 * (p2.x - p1.x);
            bx = 3 * (p3.x - p2.x) - cx;
            ax = p4.x - p1.x - cx - bx;

            cy = 3 * (p2.y - p1.y);
            by = 3 * (p3.y - p2.y) - cy;
            ay = p4.y - p1.y - cy - by;
            float tSquared = t * t;
            float tCubed = tSquared * t;

            point.x = (ax * tCubed) + (bx * tSquared) + (cx * t) + p1.x;
            point.y = (ay * tCubed) + (by * tSquared) + (cy * t) + p1.y;

            return point;
        }
    }
}
