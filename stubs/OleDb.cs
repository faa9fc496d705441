namespace System.Data.OleDb
{
}
