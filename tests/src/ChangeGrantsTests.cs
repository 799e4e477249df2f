/*
 * Loads the changeGrants assembly and runs its non-public static Program.Main by reflection on a
 * path two folders below the temp folder, neither of which exists yet. The test expects the folder
 * to exist afterwards.
 */
using System.IO;
using System.Reflection;
using Xunit;

namespace Tests
{
    public class ChangeGrantsTests
    {
        [Fact]
        public void MainCreatesTheFolderEvenWhereTheAclStepFails()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), "compartida");
            MethodInfo main = Assembly.Load("changeGrants").GetType("changeGrants.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);

            main.Invoke(null, new object[] { new[] { folder } });

            Assert.True(Directory.Exists(folder));
        }
    }
}
