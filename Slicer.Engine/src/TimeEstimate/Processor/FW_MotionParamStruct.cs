namespace Slicer.Engine.TimeEstimate.Processor
{
    /// <summary>
    /// The planned motion of one block: coordinates, speeds (mm/s), step counts per motor (index
    /// 0 A, 1 B, 2 Z, 3 E) and phase times (ms). A class, as the planner changes it in place.
    /// </summary>
    public class FW_MotionParamStruct
    {
        public FW_MoveType move_type;
        public FW_MoveBlock block;

        public float X0, Y0, Z0, Xk, Yk, Zk;
        public double E0, Ek;

        public float L, Vo, Vk, Vlin, Vext, Aacc, CosA, Angle;

        public int N_A, N_B, N_E, N_Z;

        public int[] n_acc = new int[4];
        public int[] n_lin = new int[4];
        public int[] n_sd = new int[4];

        public float[] t_acc = new float[4];
        public float[] t_lin = new float[4];
        public float[] t_dec = new float[4];
        public float[] t_sum = new float[4];

        public float t_acc_xy, t_dec_xy, s_acc_xy, s_dec_xy, s_stab_xy, t_stab_xy;

        /// <summary>
        /// Duration of the motion in ms.
        /// </summary>
        public float t_total;

        public float time_ms => t_total;

        public float cumulative_time_ms;
        public float cumulative_t_total;
    }
}
