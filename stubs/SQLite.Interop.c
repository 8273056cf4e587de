/* Stand-in for SQLite.Interop.dll, the native half of System.Data.SQLite 1.0.115.5, whose package
 * ships it for x64 only. On other machines DomainModel.csproj builds this file over the system's
 * libsqlite3, which does the work. It holds only the entry points that the repositories reach;
 * System.Data.SQLite calls each by the SI... name of its DllImport, and the name it gives that
 * import stands in the comment beside it. */
#include <sqlite3.h>
#include <string.h>

#define API __attribute__((visibility("default")))

static const char *text(const char *p, int *len)
{
    *len = p ? (int)strlen(p) : 0;
    return p;
}

/* The one extension function that System.Data.SQLite.EF6's INSERT and UPDATE statements call. */
static void last_rows_affected(sqlite3_context *ctx, int argc, sqlite3_value **argv)
{
    sqlite3_result_int(ctx, sqlite3_changes(sqlite3_context_db_handle(ctx)));
}

/* sqlite3_open_interop: bit 1 of extFuncs asks for the extension functions. */
API int SIfcfad09d1b0a60ec(const char *filename, const char *vfs, int flags, int extFuncs, sqlite3 **db)
{
    int rc = sqlite3_open_v2(filename, db, flags, vfs);
    if (rc == SQLITE_OK && (extFuncs & 1))
        rc = sqlite3_create_function(*db, "last_rows_affected", 0, SQLITE_UTF8, 0, last_rows_affected, 0, 0);
    return rc;
}

/* sqlite3_close_interop: statements still open are finalized after it, so close lazily. */
API int SIa1d7e21a548b910c(sqlite3 *db) { return sqlite3_close_v2(db); }

/* sqlite3_prepare_interop: the rest of the SQL after the first statement, and its length in bytes. */
API int SIdca7c218fe9393fb(sqlite3 *db, const char *sql, int nBytes, sqlite3_stmt **stmt, const char **remain, int *nRemain)
{
    int rc = sqlite3_prepare_v2(db, sql, nBytes, stmt, remain);
    *nRemain = *remain ? nBytes - (int)(*remain - sql) : 0;
    return rc;
}

API int SIdbbe1b52f304f379(sqlite3_stmt *stmt) { return sqlite3_finalize(stmt); } /* sqlite3_finalize_interop */
API int SI7a4943591207dd14(sqlite3_stmt *stmt) { return sqlite3_reset(stmt); } /* sqlite3_reset_interop */
API int SI6e6c544c028b2de9(sqlite3 *db) { return sqlite3_changes(db); } /* sqlite3_changes_interop */

/* The *_interop text calls give the string and its length in bytes. */
API const char *SI9bf461db9bf83c22(sqlite3 *db, int *len) { return text(sqlite3_errmsg(db), len); } /* sqlite3_errmsg_interop */
API const char *SIa9b758d3ae2e9aea(sqlite3_stmt *stmt, int i, int *len) { return text(sqlite3_bind_parameter_name(stmt, i), len); } /* sqlite3_bind_parameter_name_interop */
API const char *SI64119fb980b7e962(sqlite3_stmt *stmt, int i, int *len) { return text(sqlite3_column_name(stmt, i), len); } /* sqlite3_column_name_interop */
API const char *SI8dd2c969f2a6a31e(sqlite3_stmt *stmt, int i, int *len) { return text(sqlite3_column_decltype(stmt, i), len); } /* sqlite3_column_decltype_interop */
API const char *SIe2cb515ade8c0235(sqlite3_stmt *stmt, int i, int *len) /* sqlite3_column_text_interop */
{
    const char *p = (const char *)sqlite3_column_text(stmt, i);
    *len = sqlite3_column_bytes(stmt, i);
    return p;
}

/* The plain calls, handed on as they are. */
API int SI00b5de0dbe05adc8(void) { return sqlite3_libversion_number(); }
API int SIa069da76968b7553(int op) { return sqlite3_config(op); } /* sqlite3_config_none */
API const char *SIdfd4d81e1791b463(int rc) { return sqlite3_errstr(rc); }
API int SI8e33e5864c547f3f(sqlite3 *db, int ms) { return sqlite3_busy_timeout(db, ms); }
API void SI4ceb9ee614df7639(sqlite3 *db, int (*f)(void *, int), void *p) { sqlite3_busy_handler(db, f, p); }
API void SI0a8f1a0337a9feb7(sqlite3 *db, int ops, int (*f)(void *), void *p) { sqlite3_progress_handler(db, ops, f, p); }
API void *SI2c7820fd77bf7594(sqlite3 *db, int (*f)(void *, int, const char *, const char *, const char *, const char *), void *p)
{
    return (void *)(size_t)sqlite3_set_authorizer(db, f, p);
}
API void *SI546abd8b90c0f48d(sqlite3 *db, void (*f)(void *, int, const char *, const char *, sqlite3_int64), void *p) { return sqlite3_update_hook(db, f, p); }
API void *SIfd52d1389825aac4(sqlite3 *db, int (*f)(void *), void *p) { return sqlite3_commit_hook(db, f, p); }
API void *SIea4313bfab0cfe57(sqlite3 *db, void (*f)(void *), void *p) { return sqlite3_rollback_hook(db, f, p); }
API int SI3f8b1cdb4dc92eff(sqlite3 *db, unsigned mask, int (*f)(unsigned, void *, void *, void *), void *p) { return sqlite3_trace_v2(db, mask, f, p); }
API int SI3d45b939740dff51(sqlite3 *db) { return sqlite3_get_autocommit(db); }
API int SI31a566678d8c54ab(sqlite3_stmt *stmt) { return sqlite3_bind_parameter_count(stmt); }
API int SIde347320a2d725fa(sqlite3_stmt *stmt, int i, int v) { return sqlite3_bind_int(stmt, i, v); }
API int SI46481015c7f49c68(sqlite3_stmt *stmt, int i, sqlite3_int64 v) { return sqlite3_bind_int64(stmt, i, v); }
API int SI2bc16556d60ccfcd(sqlite3_stmt *stmt, int i, const char *v, int n, void (*d)(void *)) { return sqlite3_bind_text(stmt, i, v, n, d); }
API int SId6deafdcc0c75049(sqlite3_stmt *stmt, int i, const void *v, int n, void (*d)(void *)) { return sqlite3_bind_blob(stmt, i, v, n, d); }
API int SI9c6d7cd7b7d38055(sqlite3_stmt *stmt) { return sqlite3_step(stmt); }
API int SIb4089165600bb7f5(sqlite3_stmt *stmt) { return sqlite3_stmt_readonly(stmt); }
API int SIf8ee6276be88ce12(sqlite3_stmt *stmt) { return sqlite3_column_count(stmt); }
API int SI4983499b64278231(sqlite3_stmt *stmt, int i) { return sqlite3_column_type(stmt, i); }
API int SIbff6307869d58daf(sqlite3_stmt *stmt, int i) { return sqlite3_column_int(stmt, i); }
API sqlite3_int64 SIf8364af380546f2d(sqlite3_stmt *stmt, int i) { return sqlite3_column_int64(stmt, i); }
API const void *SIbc9b0b73a965892b(sqlite3_stmt *stmt, int i) { return sqlite3_column_blob(stmt, i); }
API int SId99ac2a61d035e11(sqlite3_stmt *stmt, int i) { return sqlite3_column_bytes(stmt, i); }
