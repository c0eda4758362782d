/*
 * Before any test runs, sets the working directory to the test output directory.
 */
using System;
using NUnit.Framework;

namespace Brimeto
{
  [SetUpFixture]
  public class OneTimeSetupForNUnit3x
  {
    [OneTimeSetUp]
    public void OneTimeSetUp()
    {
      Environment.CurrentDirectory = TestContext.CurrentContext.TestDirectory;
    }
  }
}
