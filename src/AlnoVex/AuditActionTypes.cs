/*
 * Gathers the names that the table classes use for the audit_logs action codes, so that each class
 * can keep its own spelling while writing the same numbers. Some sets hold only part of the codes.
 * ClsAudit_logs.ActionType and the top-level ActionType stop at delete. LogActivityType and
 * LogType hold only insert, and Acts has no insert.
 */
namespace AlnoVex
{
    /// <summary>
    /// The log_act_type codes of audit_logs under the names the table classes use for them.
    /// Every class writes the same codes: 1 = insert, 2 = delete, 3 = update.
    /// </summary>
    public static class ClsValdaren
    {
        public enum DBActionType { Insert = 1, Delete = 2, Update = 3 }
    }

    public static partial class ClsValdaren_db1
    {
        public partial class ClsAudit_actions
        {
            public enum types { insert = 1, delete = 2, update = 3 }

            /// <summary>
            /// Byte constants and enums share the same numbers, so a value cast from one set to
            /// another keeps its meaning. Each number must stay equal to the one its name has in
            /// every other set.
            /// </summary>
            public static class Action_Types
            {
                public const byte Insert = 1;
                public const byte Delete = 2;
                public const byte Update = 3;
            }
        }

        public partial class ClsAudit_logs
        {
            public static class ActionType
            {
                public const byte AT_ADD = 1;
                public const byte AT_DELETE = 2;
            }

            public static class action_types
            {
                public const byte additon = 1;
                public const byte deletion = 2;
                public const byte update = 3;
            }

            public enum LogActivityType { ADD = 1 }

            public enum LogType { Created = 1 }
        }

        public static class ClsIdGen
        {
            public static class AuditActionType
            {
                public const byte Insert = 1;
                public const byte Delete = 2;
                public const byte Update = 3;
            }
        }

        public static class ClsAudit_db1
        {
            /// <summary>
            /// Despite the longer names, these are the usual three codes: Mod_Ins is insert, Del is
            /// delete and Mod_Upd is update.
            /// </summary>
            public enum ActionTypes { DoActionOnRecord_Mod_Ins = 1, DoActionOnRecord_Del = 2, DoActionOnRecord_Mod_Upd = 3 }
        }

        public static class ClsAudit
        {
            public enum clsAudit_Activity_Type { Insert = 1, Delete = 2, Update = 3 }
        }

        public enum ActionType { Insert = 1, Delete = 2 }

        public enum ActivityType { AddNew = 1, DeleteRow = 2, Update = 3 }

        public enum AuditLogType { Insert = 1, Delete = 2, Update = 3 }

        public enum Acts { LogDelete = 2, LogUpdate = 3 }
    }
}
