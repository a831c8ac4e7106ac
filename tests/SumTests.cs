/*
 * The constructor saves two jobcards under one unique surname, and xUnit runs it before every
 * test. Each test then checks a count or sum query filtered on that surname.
 */
using RaldeVik.MYSQL;
using RaldeVik.Objects;
using Xunit;

namespace Tests
{
    public class SumTests
    {
        private readonly MYSQL_connect connect = TestDatabase.connect();
        private readonly string surname = TestDatabase.unique();
        private string where => "WHERE surname = '" + surname + "'";

        public SumTests()
        {
            connect.save(new Jobcard { surname = surname, salvage_metres = 1.5, actual_metres = 10, contract_price = 1000, total_funds = 40 });
            connect.save(new Jobcard { surname = surname, salvage_metres = 2, actual_metres = 20.25, contract_price = 500, total_funds = 60 });
        }

        [Fact]
        public void getCountOfordersCountsTheRows()
        {
            Assert.Equal(2, connect.getCountOforders(new Jobcard(), where));
        }

        [Fact]
        public void getSumOfMetresSumsTheColumnThatTheCallNames()
        {
            // The third argument picks the column: 1 adds salvage 1.5+2=3.5, 1000 adds actual
            // 10+20.25=30.25, and 7 adds contract 1000+500=1500.
            Assert.Equal(3.5, connect.getSumOfMetres(new Jobcard(), where, 1));
            Assert.Equal(30.25, connect.getSumOfMetres(new Jobcard(), where, 1000));
            Assert.Equal(1500, connect.getSumOfMetres(new Jobcard(), where, 7));
        }

        [Fact]
        public void getSUMGenericSumsTheNamedColumn()
        {
            // total_funds 40+60 gives 100.
            Assert.Equal(100, connect.getSUMGeneric(new Jobcard(), where, 0, "total_funds"));
        }
    }
}
