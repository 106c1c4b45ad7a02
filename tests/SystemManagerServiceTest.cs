/*
 * NUnit tests run SystemManagerService and SystemManagerDao against the PostgreSQL database named
 * by the "SystemManager" connection string, the same one DaoManageFactory reads. Setup empties
 * LoginUser and SystemParam before each test, so every test starts from empty tables. One test
 * renames SystemParam to force a failure and checks that the login row was not kept.
 */
using System;
using System.Configuration;
using System.Globalization;
using System.Linq;
using Dapper;
using Npgsql;
using NORRAREL.Framework.Data.DataAccess;
using NUnit.Framework;

namespace C5.Framework.Service.SystemManager
{
    public class SystemManagerServiceTest
    {
        /// <summary>
        /// Returns an unopened connection; Dapper opens a closed connection for each call and
        /// closes it again.
        /// </summary>
        private static NpgsqlConnection Open()
        {
            return new NpgsqlConnection(ConfigurationManager.ConnectionStrings["SystemManager"].ConnectionString);
        }

        [SetUp]
        public void Clear()
        {
            using (NpgsqlConnection db = Open())
            {
                // Clears rows left by earlier tests, so later counts and Single() see only this
                // test's rows.
                db.Execute("DELETE FROM LoginUser; DELETE FROM SystemParam");
            }
        }

        [Test]
        public void GetServiceDateTimeReturnsServerTimeToTheSecond()
        {
            // ParseExact throws unless the service's string matches this pattern exactly.
            DateTime time = DateTime.ParseExact(new SystemManagerService().GetServiceDateTime(), "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            // Two seconds covers truncation plus call time: a value truncated from 10:00:00.9 and
            // checked at 10:00:01.2 differs by 1.2 s.
            Assert.That(time, Is.EqualTo(DateTime.Now).Within(2).Seconds);
        }

        [Test]
        public void GetServiceSystemParmsSavesLoginAndReturnsParameters()
        {
            using (NpgsqlConnection db = Open())
            {
                db.Execute("INSERT INTO SystemParam (Id, Key, Value) VALUES ('1', 'RIBBON', '1'), ('2', 'THEME', 'blue')");
                LoginUserInfo login = new LoginUserInfo() { Id = "client", StationCode = "S01", UserName = "Zhang San", LoginName = "zhang", LocalTime = new DateTime(2026, 1, 2, 3, 4, 5), VersionNo = "1.0.3", MacAddress = "00-11-22-33-44-55" };

                var reply = new SystemManagerService().GetServiceSystemParms(login);

                // EquivalentTo ignores order, so the two seeded rows may come back in either
                // order.
                Assert.That(reply.Take(2).Select(p => p.Key), Is.EquivalentTo(new[] { "RIBBON", "THEME" }));
                // The service is expected to append a SERVERTIME entry after the stored
                // parameters.
                Assert.That(reply.Select(p => p.Key).Last(), Is.EqualTo("SERVERTIME"));
                LoginUserInfo saved = db.Query<LoginUserInfo>("SELECT * FROM LoginUser").Single();
                // Login was built with Id "client", so this passes only if the call replaced
                // login.Id with a new Guid and stored that value.
                Assert.That(Guid.TryParse(saved.Id, out _) && saved.Id == login.Id);
                Assert.That(saved.ServiceTime, Is.EqualTo(DateTime.Now).Within(5).Seconds);
                // LocalTime must come back as the value sent, unlike ServiceTime, which the server
                // sets.
                Assert.That(new object[] { saved.StationCode, saved.UserName, saved.LoginName, saved.LocalTime, saved.VersionNo, saved.MacAddress },
                    Is.EqualTo(new object[] { "S01", "Zhang San", "zhang", login.LocalTime, "1.0.3", "00-11-22-33-44-55" }));
            }
        }

        [Test]
        public void SaveUserInfoRejectsNull()
        {
            Assert.Throws<ArgumentNullException>(() => new SystemManagerDao(DaoManageFactory.CreateInstance()).SaveUserInfo(null));
        }

        [Test]
        public void FailedReadAfterSaveLeavesNoLogin()
        {
            using (NpgsqlConnection db = Open())
            {
                // Renaming the table makes the parameter read fail with a PostgresException.
                db.Execute("ALTER TABLE SystemParam RENAME TO SystemParamGone");
                try
                {
                    Assert.Throws<PostgresException>(() => new SystemManagerService().GetServiceSystemParms(new LoginUserInfo()));
                }
                finally
                {
                    // Restores the name even when the assertion fails, so the next Setup can still
                    // delete from SystemParam.
                    db.Execute("ALTER TABLE SystemParamGone RENAME TO SystemParam");
                }
                // Setup emptied LoginUser, so zero rows shows the login insert was rolled back
                // with the failed read.
                Assert.That(db.ExecuteScalar<int>("SELECT count(*) FROM LoginUser"), Is.Zero);
            }
        }
    }
}
