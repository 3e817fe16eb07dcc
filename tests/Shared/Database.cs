using System;
using System.IO;
using Darkness.Commons.DataAccess;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Paper.Tests
{
    /// <summary>Each test class starts from an empty database made with Paper.sql.</summary>
    public abstract class DatabaseTest
    {
        protected DatabaseTest()
        {
            SQLHelper.ExecuteSqlNonQuery(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Paper.sql")));
        }
    }
}
