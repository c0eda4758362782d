/*
 * Four sequential codes selecting the left or right view or projection matrix.
 */
namespace HOOPS {
public enum HIC_Stereo_Matrix {
  HIC_Stereo_Matrix_VIEW_LEFT = 0x0,
  HIC_Stereo_Matrix_VIEW_RIGHT = 0x1,
  HIC_Stereo_Matrix_PROJECTION_LEFT = 0x2,
  HIC_Stereo_Matrix_PROJECTION_RIGHT = 0x3
}

}
