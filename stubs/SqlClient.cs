namespace System.Data.SqlClient
{
}
