/*
 * Four fillet kinds numbered 0 to 3, with chamfer at zero.
 */
namespace Teigha.Arc {

public enum FilletType {
  eftChamfer = 0,
  eftTangents = 1,
  eftExtend = 2,
  eftCircular = 3,
}

}
