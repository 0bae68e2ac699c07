// SQL Server 替身的一部分：让 PostgreSQL 接受本项目发来的 T-SQL。
// Rewrite 在字符串常量之外改写 [名称] 和 dateadd 的裸单位名；
// Compat 在 PostgreSQL 里建出 SQL Server 的类型名 datetime、dateadd，
// 以及 SQL Server 的隐式转换：字符串列与不带引号的数字比较、整数列上的 LIKE。
using System.Text;
using System.Text.RegularExpressions;

static class Tsql
{
    static readonly Regex DateUnit = new Regex(@"\b(dateadd)\s*\(\s*([a-z]+)\s*,", RegexOptions.IgnoreCase);

    public static string Rewrite(string sql)
    {
        StringBuilder sb = new StringBuilder();
        StringBuilder code = new StringBuilder();
        for (int i = 0; i < sql.Length; i++)
        {
            char c = sql[i];
            if (c == '\'')
            {
                int end = sql.IndexOf('\'', i + 1);
                while (end >= 0 && end + 1 < sql.Length && sql[end + 1] == '\'') end = sql.IndexOf('\'', end + 2);
                if (end < 0) end = sql.Length - 1;
                sb.Append(Code(code.ToString())).Append(sql, i, end - i + 1);
                code.Clear();
                i = end;
            }
            else if (c == '[')
            {
                int end = sql.IndexOf(']', i + 1);
                if (end < 0) end = sql.Length;
                // Bracketed names are lowercased, whereas SQL Server keeps their case and compares
                // it by collation.
                code.Append('"').Append(sql.Substring(i + 1, end - i - 1).ToLowerInvariant()).Append('"');
                i = end;
            }
            else code.Append(c);
        }
        return sb.Append(Code(code.ToString())).ToString();
    }

    static string Code(string code) => DateUnit.Replace(code, m => m.Groups[1].Value + "('" + m.Groups[2].Value.ToLowerInvariant() + "',");

    /// <summary>
    /// Units other than those listed, such as quarter or millisecond, give a null interval and so a
    /// null date, whereas SQL Server's DATEADD accepts them.
    /// </summary>
    public const string Compat = @"
DO $$ BEGIN CREATE DOMAIN datetime AS timestamp(3); EXCEPTION WHEN duplicate_object THEN NULL; END $$;

CREATE OR REPLACE FUNCTION tsql_interval(unit text) RETURNS interval LANGUAGE sql IMMUTABLE AS $$
  SELECT CASE WHEN unit IN ('yy','yyyy','year') THEN interval '1 year'
              WHEN unit IN ('mm','m','month') THEN interval '1 month'
              WHEN unit IN ('wk','ww','week') THEN interval '1 week'
              WHEN unit IN ('dd','d','day') THEN interval '1 day'
              WHEN unit IN ('hh','hour') THEN interval '1 hour'
              WHEN unit IN ('mi','n','minute') THEN interval '1 minute'
              WHEN unit IN ('ss','s','second') THEN interval '1 second' END $$;

CREATE OR REPLACE FUNCTION dateadd(unit text, n double precision, d timestamp) RETURNS timestamp LANGUAGE sql IMMUTABLE AS $$
  SELECT d + n * tsql_interval(unit) $$;

-- SQL Server 把字符串转成整数再比较（空串为 0）
CREATE OR REPLACE FUNCTION tsql_toint(text) RETURNS integer LANGUAGE sql IMMUTABLE AS $$
  SELECT CASE WHEN trim($1) = '' THEN 0 ELSE trim($1)::integer END $$;
CREATE OR REPLACE FUNCTION tsql_eq(text, integer) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT tsql_toint($1) = $2';
CREATE OR REPLACE FUNCTION tsql_ne(text, integer) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT tsql_toint($1) <> $2';
-- SQL Server 把整数转成字符串再 LIKE
CREATE OR REPLACE FUNCTION tsql_like(integer, text) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT $1::text LIKE $2';
CREATE OR REPLACE FUNCTION tsql_notlike(integer, text) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT $1::text NOT LIKE $2';
DO $$ BEGIN
  CREATE OPERATOR = (LEFTARG = text, RIGHTARG = integer, FUNCTION = tsql_eq);
  CREATE OPERATOR <> (LEFTARG = text, RIGHTARG = integer, FUNCTION = tsql_ne);
  CREATE OPERATOR ~~ (LEFTARG = integer, RIGHTARG = text, FUNCTION = tsql_like);
  CREATE OPERATOR !~~ (LEFTARG = integer, RIGHTARG = text, FUNCTION = tsql_notlike);
EXCEPTION WHEN duplicate_function OR duplicate_object THEN NULL; END $$;
";
}
