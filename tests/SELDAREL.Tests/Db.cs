/*
 * Gives the tests direct SQL access to the database the application uses, with the connection
 * string built as Data Source= followed by the setting returned by CryptorEngine.Decrypt. Scalar
 * opens a fresh connection for every call, binds its arguments by position as @p0, @p1 and so on,
 * and returns the first column of the first row. Count, File, Note and Request are built on
 * Scalar. Reset clears the tables the tests write to and puts the seeded settings back. File and
 * Request return the new row's id, which tests use to find that row on screen and in later
 * queries.
 */
using System;
using System.Data.SqlClient;
using MasoudCryptorEngine;

namespace SELDAREL.Tests
{
    /// <summary>The test's own data, written through the same stand-in the program uses.</summary>
    internal static class Db
    {
        /// <summary>
        /// Built once, when the class is first used, and shared by every call.
        /// </summary>
        public static readonly string Connection =
            "Data Source=" + CryptorEngine.Decrypt(Properties.Settings.Default.SELDARELConnection, true);

        /// <summary>
        /// Admin and Office are user ids that assertions compare against UserDelete and User_ID.
        /// Office is also the adding user in File and the initial user in Request.
        /// </summary>
        public static readonly Guid Admin = Guid.Parse("cbe5e661-8e5b-481e-944a-41b9b91764ca");
        public static readonly Guid Office = Guid.Parse("f567620d-223a-495f-81fa-0e39d5e54669");

        /// <summary>Runs sql with values bound to @p0, @p1, …; returns the first value, if any.</summary>
        public static object Scalar(string sql, params object[] values)
        {
            using (var connection = new SqlConnection(Connection))
            {
                connection.Open();
                var command = new SqlCommand(sql, connection);
                // values[i] is bound as @p{i}, so argument order must match the placeholders: in
                // File, data is @p4 and Office is @p5.
                for (var i = 0; i < values.Length; i++)
                    command.Parameters.AddWithValue("@p" + i, values[i]);
                // For an INSERT followed by SELECT LAST_INSERT_ID(), the first result set is the
                // SELECT, so File and Request get the new id. For a batch of only DELETE and
                // UPDATE statements there is no result set and this returns null.
                return command.ExecuteScalar();
            }
        }

        public static int Count(string sql, params object[] values)
        {
            // Convert.ToInt32 turns a null result into 0, and widens a LAST_INSERT_ID value or a
            // COUNT(*) into an int.
            return Convert.ToInt32(Scalar(sql, values));
        }

        /// <summary>Removes what tests made and restores the seeded settings.</summary>
        public static void Reset()
        {
            // Runs as one batch on one connection. Every step except order 3 is made active again.
            // Step 13 keeps only file group 5, which drops the group 4 that FileTests adds. Only
            // admin and office1 are kept, each with Password set to SHA2 of its own user name.
            // Access rows are deleted for users that no longer exist, and every
            // tsmiUserPerformance grant is deleted too.
            Scalar("DELETE FROM Tbl_RequestInfo; DELETE FROM Tbl_WorkFlowComments; DELETE FROM Tbl_CirculationWorkFlow;" +
                   "DELETE FROM Tbl_DataFile; DELETE FROM Tbl_Note; DELETE FROM Tbl_Paraph; DELETE FROM Tbl_CheckListAnswer;" +
                   "UPDATE Tbl_Setting SET IntervalNumber = 60; UPDATE Tbl_CIStep SET Activated = (StepOrder <> 3);" +
                   "DELETE FROM Tbl_StepFileGroup WHERE StepOrder = 13 AND CI_FileGroup <> 5;" +
                   "DELETE FROM Tbl_Users WHERE UserName NOT IN ('admin', 'office1'); UPDATE Tbl_Users SET Password = SHA2(UserName, 256);" +
                   "DELETE FROM Tbl_AccessLevel WHERE User_ID NOT IN (SELECT User_ID FROM Tbl_Users) OR SourceNameEnglish = 'tsmiUserPerformance';");
        }

        /// <summary>A live file of office1's on the request.</summary>
        public static int File(int requestNo, string name, byte[] data, string comment = "", int group = 0)
        {
            // The extension comes from Path.GetExtension, so licence.pdf gives .pdf. FileSize is
            // stored as the text of data.Length, so 5000 bytes gives "5000". The adding user is
            // always Office, and group defaults to 0. Returns the new File_ID.
            return Count("INSERT INTO Tbl_DataFile (RequestNo, FileName, FileExtension, FileSize, FileData, UserAdd, DateAdd," +
                         " TimeAdd, Comments, UserDelete, DateDelete, TimeDelete, CI_FileGroup) VALUES (@p0, @p1, @p2, @p3, @p4, @p5," +
                         " '1405/01/01', '10:00:00', @p6, '00000000-0000-0000-0000-000000000000', 'NULL', 'NULL', @p7);" +
                         " SELECT LAST_INSERT_ID()",
                         requestNo, name, System.IO.Path.GetExtension(name), data.Length.ToString(), data, Office, comment, group);
        }

        /// <summary>
        /// The note id is made by UUID() on the server, so a test that needs it must read it back
        /// with a SELECT.
        /// </summary>
        public static void Note(Guid user, string subject, string text)
        {
            Scalar("INSERT INTO Tbl_Note (IDNote, UserID, SubjectNoteUser, NoteUser) VALUES (UUID(), @p0, @p1, @p2)", user, subject, text);
        }

        /// <summary>A request of the office at the given step, now held by location slid.</summary>
        public static int Request(int stepOrder = 1, int slid = 1001, int cityId = 1, int district = 1, int office = 1001)
        {
            // StepID and StepOrder are copied from the Tbl_CIStep row with the given StepOrder.
            // NosaziCode is the district followed by -2-3-4, so district 1 gives 1-2-3-4.
            // InitialSL_ID is office, and SL_ID is slid, the location now holding the request.
            return Count("INSERT INTO Tbl_RequestInfo (WorkFlowID, CityID, District, Region, Block, House, NosaziCode," +
                         " CertificateNo, CertificateDate, InitialSL_ID, InitialUser, RequestDate, CreateTime, IP, StepID, StepOrder, SL_ID)" +
                         " SELECT '3cfe6138-0c7d-4d07-bb5f-455bf15af633', @p0, @p1, 2, 3, 4, CONCAT(@p1, '-2-3-4'), '100'," +
                         " '1404/01/01', @p5, @p2, '1405/01/01', '10:00:00', '127.0.0.1', s.StepID, s.StepOrder, @p3" +
                         " FROM Tbl_CIStep s WHERE s.StepOrder = @p4; SELECT LAST_INSERT_ID()",
                         cityId, district, Office, slid, stepOrder, office);
        }
    }
}
