using Brimeto.Sdk.GNSSData;
using Brimeto.Vce.Interfaces.GNSSData;
using Brimeto.Vce.Interfaces.RawData.GNSS;

namespace Brimeto.Vce.UI.ReportsChina
{
    public class AdjustSideEquation
    {
        #region 边角导线方程式
        /// <summary>
        /// 角度-1      度分秒
        /// </summary>
        public static string m_jd1;
        /// <summary>
        /// 角度-2      度分秒
        /// </summary>
        public static string m_jd2;
        /// <summary>
        /// 角度-3      度分秒
        /// </summary>
        public static string m_jd3;
        /// <summary>
        /// 角度-4      度分秒
        /// </summary>
        public static string m_jd4;
        /// <summary>
        /// 角度-5      度分秒
        /// </summary>
        public static string m_jd5;
        /// <summary>
        /// 角度-6      度分秒
        /// </summary>
        public static string m_jd6;
        /// <summary>
        /// 角度-7      度分秒
        /// </summary>
        public static string m_jd7;
        /// <summary>
        /// 角度-8      度分秒
        /// </summary>
        public static string m_jd8;

        /// <summary>
        /// 角度-1      弧度
        /// </summary>
        public static double m_h1;
        /// <summary>
        /// 角度-2      弧度
        /// </summary>
        public static double m_h2;
        /// <summary>
        /// 角度-3      弧度
        /// </summary>
        public static double m_h3;
        /// <summary>
        /// 角度-4      弧度
        /// </summary>
        public static double m_h4;
        /// <summary>
        /// 角度-5      弧度
        /// </summary>
        public static double m_h5;
        /// <summary>
        /// 角度-6      弧度
        /// </summary>
        public static double m_h6;
        /// <summary>
        /// 角度-7      弧度
        /// </summary>
        public static double m_h7;
        /// <summary>
        /// 角度-8      弧度
        /// </summary>
        public static double m_h8;

        /// <summary>
        /// 各方位角的边长     弧度
        /// </summary>
        public static double m_a0;
        public static double m_a1;//该值与报表弧度不一致（a1-a2）
        public static double m_a2;
        public static double m_a3;
        public static double m_a4;
        public static double m_a5;
        public static double m_a6;
        public static double m_a7;
        public static double m_a8;
        public static double m_a9;
        /// <summary>
        /// 边长      弧度
        /// </summary>
        public static double m_b12;
        public static double m_b23;
        public static double m_b34;
        public static double m_b45;
        public static double m_b56;
        public static double m_b67;
        public static double m_b78;
        public static double m_b89;
        public static double m_b910;
        /// <summary>
        /// 正弦方位角-1
        /// </summary>
        public static double m_z1;
        /// <summary>
        /// 余弦方位角-1
        /// </summary>
        public static double m_c1;
        /// <summary>
        /// 正弦边/余弦边-1    计算的最后结果
        /// </summary>
        public static double m_d1;

        /// <summary>
        /// 正弦方位角-2
        /// </summary>
        public static double m_z2;
        /// <summary>
        /// 余弦方位角-2
        /// </summary>
        public static double m_c2;
        /// <summary>
        /// 正弦边/余弦边-2    计算的最后结果
        /// </summary>
        public static double m_d2;

        /// <summary>
        /// 正弦方位角-3
        /// </summary>
        public static double m_z3;
        /// <summary>
        /// 余弦方位角-3
        /// </summary>
        public static double m_c3;
        /// <summary>
        /// 正弦边/余弦边-3    计算的最后结果
        /// </summary>
        public static double m_d3;

        /// <summary>
        /// 正弦方位角-4
        /// </summary>
        public static double m_z4;
        /// <summary>
        /// 余弦方位角-4
        /// </summary>
        public static double m_c4;
        /// <summary>
        /// 正弦边/余弦边-4    计算的最后结果
        /// </summary>
        public static double m_d4;

        /// <summary>
        /// 正弦方位角-5
        /// </summary>
        public static double m_z5;
        /// <summary>
        /// 余弦方位角-5
        /// </summary>
        public static double m_c5;
        /// <summary>
        /// 正弦边/余弦边-5    计算的最后结果
        /// </summary>
        public static double m_d5;

        /// <summary>
        /// 正弦方位角-6
        /// </summary>
        public static double m_z6;
        /// <summary>
        /// 余弦方位角-6
        /// </summary>
        public static double m_c6;
        /// <summary>
        /// 正弦边/余弦边-6    计算的最后结果
        /// </summary>
        public static double m_d6;

        /// <summary>
        /// 正弦方位角-7
        /// </summary>
        public static double m_z7;
        /// <summary>
        /// 余弦方位角-7
        /// </summary>
        public static double m_c7;
        /// <summary>
        /// 正弦边/余弦边-7    计算的最后结果
        /// </summary>
        public static double m_d7;

        /// <summary>
        /// 正弦方位角-8
        /// </summary>
        public static double m_z8;
        /// <summary>
        /// 余弦方位角-8
        /// </summary>
        public static double m_c8;
        /// <summary>
        /// 正弦边/余弦边-8    计算的最后结果
        /// </summary>
        public static double m_d8;

        /// <summary>
        /// 概算值=初始边方向坐标方位角+观测角和-（N+1）×180度（N为角度个数） 弧度
        /// </summary>
        public static double m_q_jsz;
        /// <summary>
        /// 角度权倒数的和  知
        /// </summary>
        public static double m_pp;
        public static double m_vp;
        public static double m_f1;
        public static double m_v1;

        /// <summary>
        /// 角度误差方程-初始数据Y1=各角度值*角度权 （等同于计算pvv值时，缺个）
        /// </summary>
        public static double m_Y1;
        public static double m_Y2;
        public static double m_Y3;
        public static double m_Y4;
        public static double m_Y5;
        public static double m_Y6;
        public static double m_Y7;
        public static double m_Y8;

        /// <summary>
        /// 角度误差方程-第一项系数a11
        /// </summary>
        public static double m_a11;
        public static double m_a12;
        public static double m_a13;
        public static double m_a14;
        public static double m_a15;
        public static double m_a16;
        public static double m_a17;
        public static double m_a18;

        /// <summary>
        /// 角度误差方程-第二项系数a21=（-a11*角度权）
        /// </summary>
        public static double m_a21;
        public static double m_a22;
        public static double m_a23;
        public static double m_a24;
        public static double m_a25;
        public static double m_a26;
        public static double m_a27;
        public static double m_a28;

        /// <summary>
        /// 角度误差方程-第三项系数（b*角度权）
        /// </summary>
        public static double m_a31;
        public static double m_a32;
        public static double m_a33;
        public static double m_a34;
        public static double m_a35;
        public static double m_a36;
        public static double m_a37;
        public static double m_a38;

        /// <summary>
        /// 角度误差方程 取两次计算最大的一次（t）
        /// </summary>
        public static double m_M1;
        public static double m_M2;
        public static double m_M3;
        public static double m_M4;
        public static double m_M5;
        public static double m_M6;
        public static double m_M7;
        public static double m_M8;
        public static double m_M9;

        #endregion
        #region 角度边长误差方程式
        /// <summary>
        /// 边长-1      度分秒
        /// </summary>
        public static double m_bc1;
        /// <summary>
        /// 边长-2      度分秒
        /// </summary>
        public static double m_bc2;
        /// <summary>
        /// 边长-3      度分秒
        /// </summary>
        public static double m_bc3;
        /// <summary>
        /// 边长-4      度分秒
        /// </summary>
        public static double m_bc4;
        /// <summary>
        /// 边长-5      度分秒
        /// </summary>
        public static double m_bc5;
        /// <summary>
        /// 边长-6      度分秒
        /// </summary>
        public static double m_bc6;
        /// <summary>
        /// 边长-7      度分秒
        /// </summary>
        public static double m_bc7;
        /// <summary>
        /// 边长-8      度分秒
        /// </summary>
        public static double m_bc8;
        /// <summary>
        /// 边长-9      度分秒
        /// </summary>
        public static double m_bc9;


        /// <summary>
        /// 边长改正数-1 米
        /// </summary>
        public static double m_bc1_v;
        /// <summary>
        /// 边长改正数-2 米
        /// </summary>
        public static double m_bc2_v;
        /// <summary>
        /// 边长改正数-3 米
        /// </summary>
        public static double m_bc3_v;
        /// <summary>
        /// 边长改正数-4 米
        /// </summary>
        public static double m_bc4_v;
        /// <summary>
        /// 边长改正数-5 米
        /// </summary>
        public static double m_bc5_v;
        /// <summary>
        /// 边长改正数-6 米
        /// </summary>
        public static double m_bc6_v;
        /// <summary>
        /// 边长改正数-7 米
        /// </summary>
        public static double m_bc7_v;
        /// <summary>
        /// 边长改正数-8 米
        /// </summary>
        public static double m_bc8_v;
        /// <summary>
        /// 边长改正数-9 米
        /// </summary>
        public static double m_bc9_v;

        /// <summary>
        /// 边长权（边长/1000/2）
        /// </summary>
        public static double m_q_bc1;
        public static double m_q_bc2;
        public static double m_q_bc3;
        public static double m_q_bc4;
        public static double m_q_bc5;
        public static double m_q_bc6;
        public static double m_q_bc7;
        public static double m_q_bc8;
        public static double m_q_bc9;

        /// <summary>
        /// 边长误差方程-第一项（-改正数*角度权*度数）
        /// </summary>
        public static double m_vq_bc1;
        public static double m_vq_bc2;
        public static double m_vq_bc3;
        public static double m_vq_bc4;
        public static double m_vq_bc5;
        public static double m_vq_bc6;
        public static double m_vq_bc7;
        public static double m_vq_bc8;
        public static double m_vq_bc9;

        /// <summary>
        ///发现问题：报表中这儿都是输出的负数，因此将发泡改正数中的正负交换了下 m_fp_bc1_fh=-m_fpv_bc1   
        /// </summary>
        public static double m_fp_bc1;
        public static double m_fp_bc2;
        public static double m_fp_bc3;
        public static double m_fp_bc4;
        public static double m_fp_bc5;
        public static double m_fp_bc6;
        public static double m_fp_bc7;
        public static double m_fp_bc8;
        public static double m_fp_bc9;

        /// <summary>
        /// 方向改正数-1米（角秒数/正余弦弧度值）
        /// </summary>
        public static double m_fpv_bc1;
        public static double m_fpv_bc2;
        public static double m_fpv_bc3;
        public static double m_fpv_bc4;
        public static double m_fpv_bc5;
        public static double m_fpv_bc6;
        public static double m_fpv_bc7;
        public static double m_fpv_bc8;
        public static double m_fpv_bc9;

        #endregion
    }
}
