-- GALVEVIA database schema.
-- Plain T-SQL that SQL Server runs and that the SQLite stand-in (stubs/StandIn) also runs:
-- plain types, no IDENTITY, no GO. VARBINARY(MAX) is written VARBINARY(8000) because SQLite
-- rejects MAX as a length (SQL Server needs MAX for a sound file over 8000 bytes).

-- Accounts. group_i: 1 = Administrators, 9 = Users. user_pw holds the SHA-256 hex the client sends.
CREATE TABLE users (
    user_id     NVARCHAR(50) NOT NULL PRIMARY KEY,
    user_pw     NVARCHAR(128),
    name        NVARCHAR(100),
    depart      NVARCHAR(100),
    group_i     INT,
    cr_time     DATETIME,
    login_time  DATETIME,
    comment     NVARCHAR(200)
);

-- Transfer history.
CREATE TABLE trans_hist (
    seq         INT,
    req_time    DATETIME,
    insp_time   DATETIME,
    comp_time   DATETIME,
    eqp_id      NVARCHAR(50),
    lot_id      NVARCHAR(50),
    tray_id     NVARCHAR(50),
    product_id  NVARCHAR(50),
    model       NVARCHAR(50),
    ng_cat_qty  INT,
    end_code    NVARCHAR(20),
    judge       NVARCHAR(10),
    user_id     NVARCHAR(50)
);

-- Inspection history. message is the job message, holding IMG_FILE=path1,path2.
CREATE TABLE insp_hist (
    insp_time   DATETIME,
    eqp_id      NVARCHAR(50),
    lot_id      NVARCHAR(50),
    tray_id     NVARCHAR(50),
    product_id  NVARCHAR(50),
    judge       NVARCHAR(10),
    user_id     NVARCHAR(50),
    message     NVARCHAR(2000)
);

-- Inspection equipment; ftp_path is the NAS image root of the equipment.
CREATE TABLE eqp (
    eqp_id      NVARCHAR(50) NOT NULL PRIMARY KEY,
    ftp_path    NVARCHAR(260),
    comment     NVARCHAR(200)
);

-- Review PCs.
CREATE TABLE review_pc (
    review_pc_ip NVARCHAR(50) NOT NULL PRIMARY KEY,
    id           NVARCHAR(50),
    comment      NVARCHAR(200)
);

-- Which review PCs receive the work of which equipment.
CREATE TABLE dispatch_rule (
    eqp_id       NVARCHAR(50),
    review_pc_ip NVARCHAR(50)
);

-- Held cells waiting for a new judgement. flag: 'Y' held, 'N' released (the host releases a
-- file's cells when the last of them is judged).
-- pathnname holds a DFS_CLUn/ segment; the image is {eqp.ftp_path}/{part after DFS_CLUn/}.
CREATE TABLE hold_data (
    insp_time       DATETIME,
    insp_eqp_id     NVARCHAR(50),
    cell_id         NVARCHAR(50),
    insp_judge      NVARCHAR(10),
    insp_ng_cause   NVARCHAR(200),
    j_file_name     NVARCHAR(100),
    img_create_time NVARCHAR(30),
    lot_id          NVARCHAR(50),
    uuid            NVARCHAR(64),
    pathnname       NVARCHAR(260),
    flag            NVARCHAR(1)
);

-- NG reasons (defect types).
CREATE TABLE reason (
    r_type      NVARCHAR(20) NOT NULL PRIMARY KEY,
    reason      NVARCHAR(200)
);

-- Review settings: one row.
CREATE TABLE review_info (
    limit_time_judge   INT,
    limit_time_confirm INT,
    shortcut_key       NVARCHAR(50),
    sound_name         NVARCHAR(50),
    sound_data         VARBINARY(8000)
);
