-- Schema of the purchase-order database (PostgreSQL 15).
-- Loaded by db/create.sh as user pelderix into an empty database, before functions.sql,
-- system.sql and sample.sql.
--
-- Conventions
--   * Physical names are lower-case and unquoted: the code addresses some tables in mixed case
--     (Ctck30, Ctkhnh, Cttdhd, Ph94) and PostgreSQL folds unquoted names to lower case.
--   * Codes are varchar, names varchar(255), notes text, quantities/prices/amounts numeric
--     (read as System.Decimal), flags smallint 0/1, line numbers (ln, ln_item, ln_pr0) and
--     user ids integer, status codes character(1) (compared with quoted literals and '*').
--   * Columns that the data tier adds through relations (ten_kh0, ten_vt, gia_cuoi, ...) are NOT
--     physical columns of the voucher tables; neither are the in-memory signature columns
--     chu_ky_dien_tu / chu_ky_nguoi_yc of ph94.
--   * No foreign keys between the voucher tables: the program saves header and lines in
--     separate statements, header first, with no transaction.

SET client_min_messages = warning;

------------------------------------------------------------------------------------------------
-- Domains (the code casts to them: POCreate.GetStructCt1, frmgiaohang.Luu_Thong_Tin)
------------------------------------------------------------------------------------------------
CREATE DOMAIN ud_ma    AS varchar(32);
CREATE DOMAIN ud_ten   AS varchar(255);
CREATE DOMAIN ud_dvt   AS varchar(16);
CREATE DOMAIN ud_float AS numeric;
CREATE DOMAIN ud_ngay  AS date;

------------------------------------------------------------------------------------------------
-- Purchase order: header ph94, lines ct94, charges ctcp30, discounts ctck30,
-- delivery schedule ctkhnh, contract payment stages cttdhd
------------------------------------------------------------------------------------------------
CREATE TABLE ph94 (
    stt_rec                varchar(16) PRIMARY KEY,
    ma_ct                  char(3)      DEFAULT 'PO1',
    ma_dvcs                varchar(16),
    ma_gd                  integer      DEFAULT 1,
    status                 char(1)      DEFAULT '0',
    so_ct                  varchar(16),
    ngay_ct                date,
    ngay_lct               date,
    -- supplier
    ma_kh                  varchar(32),
    ten_kh                 varchar(255),
    ong_ba                 varchar(255),
    dia_chi                varchar(255),
    dien_thoai             varchar(64),
    -- invoice party ("Hoa don" tab)
    ma_kh2                 varchar(32),
    ong_ba2                varchar(255),
    dia_chi2               varchar(255),
    ma_so_thue2            varchar(32),
    -- delivery party ("Giao hang" tab)
    ong_ba3                varchar(255),
    dia_chi3               varchar(255),
    ma_nvbh                varchar(32),
    ma_bp                  varchar(32),
    ma_nt                  varchar(3)   DEFAULT 'VND',
    ty_gia                 numeric      DEFAULT 1,
    -- payment
    ma_tt                  varchar(32),
    ngay_tt                date,
    ngay_tt_ck             date,
    pt_tt_ck               numeric      DEFAULT 0,
    ma_httt                varchar(32),
    ma_nx                  varchar(32),
    -- delivery
    ma_kho                 varchar(32),
    ma_htvc                varchar(32),
    ma_loai_vc             varchar(32),
    vc_yn                  smallint     DEFAULT 0,
    so_km                  numeric      DEFAULT 0,
    so_chuyen              numeric      DEFAULT 0,
    gio_nh                 timestamp,
    ma_tinh                varchar(32),
    ma_huyen               varchar(32),
    ngay_nh                date,
    ngay_de_nghi_nh        date,
    ngay_hua_nh            date,
    thoi_gian_ch           varchar(32),
    ngay_ship              date,
    ngay_ve                date,
    ngay_duyet             date,
    so_dh                  varchar(32),
    so_phieu_yc            varchar(32),
    stt_rec_yc             varchar(16),
    ma_dvcs_ban            varchar(16),
    -- notes
    dien_giai              text,
    ghi_chu                text,
    ghi_chu1               text,
    ghi_chu3               text,
    ghi_chu3_tv            text,
    ghi_chu_duyet          text,
    ghi_chu_ncc            text,
    ghi_chu_noi_dia        text,
    ly_do_dong             text,
    thoi_han_tt            text,
    dk_thuong_mai          text,
    dk_tt                  text,
    ben_thu_ba             text,
    ben_thu_ba_tv          text,
    -- contract texts, English and Vietnamese pairs ("Giao hang" / "Thong tin giao hang" tabs)
    representative         text,
    ng_dai_dien            text,
    account_no             text,
    so_tk                  text,
    bank_information       text,
    bank_information1      text,
    tt_ngan_hang           text,
    tt_ngan_hang1          text,
    transportation         text,
    van_chuyen             text,
    partial_shipment       text,
    giao_hang_tung_phan    text,
    port_of_loading        text,
    cang_xep_hang          text,
    port_of_destination    text,
    cang_dich              text,
    phuong_thuc_thanh_toan text,
    -- calculation switches
    loai_gia               smallint     DEFAULT 0,
    cach_tinh_thue         smallint     DEFAULT 0,
    cach_tinh_ck           smallint     DEFAULT 0,
    cach_tinh_gv           smallint     DEFAULT 0,
    hide_col_yn            smallint     DEFAULT 0,
    ma_bang_gia            varchar(2)   DEFAULT '01',
    pt_ck_hd               numeric      DEFAULT 0,
    pt_thue_gt             numeric      DEFAULT 0,
    pt_thue_nk             numeric      DEFAULT 0,
    -- totals
    t_so_luong             numeric      DEFAULT 0,
    t_tien_mua             numeric      DEFAULT 0,
    t_tien_mua_nt          numeric      DEFAULT 0,
    t_tien0                numeric      DEFAULT 0,
    t_tien_nt0             numeric      DEFAULT 0,
    t_cp                   numeric      DEFAULT 0,
    t_cp_nt                numeric      DEFAULT 0,
    t_nk                   numeric      DEFAULT 0,
    t_nk_nt                numeric      DEFAULT 0,
    t_tien                 numeric      DEFAULT 0,
    t_tien_nt              numeric      DEFAULT 0,
    t_thue                 numeric      DEFAULT 0,
    t_thue_nt              numeric      DEFAULT 0,
    t_ck                   numeric      DEFAULT 0,
    t_ck_nt                numeric      DEFAULT 0,
    t_tt                   numeric      DEFAULT 0,
    t_tt_nt                numeric      DEFAULT 0,
    -- audit stamps (user ids: same type as userinfopic.user_id)
    user_id0               integer,
    date0                  timestamp    DEFAULT now(),
    time0                  timestamp    DEFAULT now(),
    user_duyet             integer,
    user_id2               integer,
    date2                  timestamp,
    time2                  timestamp
);
CREATE INDEX ph94_dvcs_ngay ON ph94 (ma_dvcs, ngay_ct);

CREATE TABLE ct94 (
    stt_rec          varchar(16) NOT NULL,
    ln               integer     NOT NULL,
    ma_ct            char(3)     DEFAULT 'PO1',
    ngay_ct          date,
    ma_vt            varchar(32),
    dvt              varchar(16),
    he_so            numeric     DEFAULT 1,
    ma_kho           varchar(32),
    ma_lo            varchar(32),
    ma_vv            varchar(32),
    tk_vt            varchar(16),
    tk_thue          varchar(16),
    tk_thue_nk       varchar(16),
    so_luong         numeric     DEFAULT 0,
    so_luong0        numeric     DEFAULT 0,
    sl_duyet         numeric     DEFAULT 0,
    app_yn_i         smallint    DEFAULT 0,
    so_luong_da_nhap numeric     DEFAULT 0,
    dvt1             varchar(16),
    so_luong1        numeric     DEFAULT 0,
    gia_mua          numeric     DEFAULT 0,
    gia_mua_nt       numeric     DEFAULT 0,
    tien_mua         numeric     DEFAULT 0,
    tien_mua_nt      numeric     DEFAULT 0,
    gia0             numeric     DEFAULT 0,
    gia_nt0          numeric     DEFAULT 0,
    tien0            numeric     DEFAULT 0,
    tien_nt0         numeric     DEFAULT 0,
    gia              numeric     DEFAULT 0,
    gia_nt           numeric     DEFAULT 0,
    tien             numeric     DEFAULT 0,
    tien_nt          numeric     DEFAULT 0,
    ma_ck            varchar(16),
    pt_ck            numeric     DEFAULT 0,
    ck               numeric     DEFAULT 0,
    ck_nt            numeric     DEFAULT 0,
    ck2              numeric     DEFAULT 0,
    ck_nt2           numeric     DEFAULT 0,
    ck3              numeric     DEFAULT 0,
    ck_nt3           numeric     DEFAULT 0,
    ma_thue          varchar(16),
    thue_suat        numeric     DEFAULT 0,
    thue             numeric     DEFAULT 0,
    thue_nt          numeric     DEFAULT 0,
    ma_thue_nk       varchar(16),
    thue_suat_nk     numeric     DEFAULT 0,
    nk               numeric     DEFAULT 0,
    nk_nt            numeric     DEFAULT 0,
    cp               numeric     DEFAULT 0,
    cp_nt            numeric     DEFAULT 0,
    cp_vc            numeric     DEFAULT 0,
    cp_vc_nt         numeric     DEFAULT 0,
    cp_bh            numeric     DEFAULT 0,
    cp_bh_nt         numeric     DEFAULT 0,
    cp_khac          numeric     DEFAULT 0,
    cp_khac_nt       numeric     DEFAULT 0,
    -- link to the purchase-request line (ct91.stt_rec, ct91.ln)
    stt_rec_pr0      varchar(16),
    ln_pr0           integer,
    so_ct_pr0        varchar(16),
    ngay_nh          date,
    ngay_de_nghi_nh  date,
    ngay_hua_nh      date,
    thoi_gian_ch     varchar(32),
    mss              varchar(64),
    xcolor           varchar(64),
    qc_yn            smallint    DEFAULT 0,
    ma_nhan_dien     varchar(64),
    so_ct_dhb        varchar(32),
    muc_dich_sd      text,
    dien_giai        text,
    ghi_chu          text,
    dau_tuan         varchar(16),
    po_khsx          varchar(32),
    PRIMARY KEY (stt_rec, ln)
);
CREATE INDEX ct94_pr0 ON ct94 (stt_rec_pr0, ln_pr0);
CREATE INDEX ct94_vt ON ct94 (ma_vt, ma_kho);

CREATE TABLE ctcp30 (
    stt_rec    varchar(16) NOT NULL,
    ln         integer     NOT NULL,
    ma_cp      varchar(16),          -- dmcp.ma_loai
    tien_cp    numeric     DEFAULT 0,
    tien_cp_nt numeric     DEFAULT 0,
    PRIMARY KEY (stt_rec, ln)
);

CREATE TABLE ctck30 (
    stt_rec     varchar(16) NOT NULL,
    ln          integer     NOT NULL,
    ma_ck       varchar(16),
    ma_loai_ck  varchar(16),         -- dmloaick.ma_loai
    ten_loai_ck varchar(255),
    loai_ck     smallint    DEFAULT 0,
    loai_ck2    smallint    DEFAULT 0,
    loai_ck3    smallint    DEFAULT 0,
    tk_no       varchar(16),
    tk_co       varchar(16),
    pt_ck       numeric     DEFAULT 0,
    tien_ck     numeric     DEFAULT 0,
    tien_ck_nt  numeric     DEFAULT 0,
    PRIMARY KEY (stt_rec, ln)
);

-- Delivery schedule of order lines (ln_item = ct94.ln) AND of purchase-request lines
-- (ln_item = ct91.ln, stt_rec = the request's stt_rec): no foreign key to ph94.
CREATE TABLE ctkhnh (
    stt_rec         varchar(16) NOT NULL,
    ln              integer     NOT NULL,
    ln_item         integer     NOT NULL,
    ma_ct           char(3),
    ma_gd           integer,
    so_ct           varchar(16),
    ngay_ct         date,
    ma_vt           varchar(32),
    so_luong        numeric     DEFAULT 0,
    weight          numeric     DEFAULT 0,
    ngay_de_nghi_nh date,
    ngay_hua_nh     date,
    tuan_gh         varchar(8),
    dau_tuan        varchar(16),
    ghi_chu         text,
    PRIMARY KEY (stt_rec, ln, ln_item)
);

CREATE TABLE cttdhd (
    stt_rec    varchar(16) NOT NULL,
    ln         integer     NOT NULL,
    ma_kh      varchar(32),
    so_hd      varchar(32),          -- contract = ct94.ma_vv
    ma_dot_tt  varchar(16),
    ten_dot_tt varchar(255),
    tl_tt      numeric     DEFAULT 0,
    tien_tt    numeric     DEFAULT 0,
    tien_tt_nt numeric     DEFAULT 0,
    tinh_trang varchar(8),           -- sysrpoptions.form_id where form = 'Cttdhd'
    PRIMARY KEY (stt_rec, ln)
);

------------------------------------------------------------------------------------------------
-- Purchase requests (source of order lines)
------------------------------------------------------------------------------------------------
CREATE TABLE ph91 (
    stt_rec    varchar(16) PRIMARY KEY,
    ma_ct      char(3)      DEFAULT 'PR1',
    ma_dvcs    varchar(16),
    so_ct      varchar(16),
    ngay_ct    date,
    ma_bp      varchar(32),
    ma_md      varchar(16),
    status     char(1)      DEFAULT '0',  -- 0 draft, 1 awaiting approval, 2 approved,
                                          -- 3 partly ordered, 4 fully ordered, 5 closed
    ngay_duyet date,
    tag        integer      DEFAULT 1,
    ma_nt      varchar(3)   DEFAULT 'VND',
    ty_gia     numeric      DEFAULT 1,
    dien_giai  text,
    user_id0   integer,
    user_duyet integer
);

CREATE TABLE ct91 (
    stt_rec      varchar(16) NOT NULL,
    ln           integer     NOT NULL,
    ma_ct        char(3)     DEFAULT 'PR1',
    ngay_ct      date,
    so_ct        varchar(16),
    ma_vt        varchar(32),
    dvt          varchar(16),
    he_so        numeric     DEFAULT 1,
    ma_kho       varchar(32),
    so_luong     numeric     DEFAULT 0,   -- requested
    sl_duyet     numeric     DEFAULT 0,   -- approved
    sl_dat       numeric     DEFAULT 0,   -- ordered: maintained by postpo()/updatestatus()
    app_yn_i     smallint    DEFAULT 0,
    ma_vv        varchar(32),
    tk_vt        varchar(16),
    gia_nt       numeric     DEFAULT 0,
    gia          numeric     DEFAULT 0,
    tien_nt      numeric     DEFAULT 0,
    tien         numeric     DEFAULT 0,
    ma_md        varchar(16),
    muc_dich_sd  text,
    dien_giai    text,
    dvt1         varchar(16),
    so_luong1    numeric     DEFAULT 0,
    so_ct_dhb    varchar(32),
    dau_tuan     varchar(16),
    po_khsx      varchar(32),
    PRIMARY KEY (stt_rec, ln)
);

------------------------------------------------------------------------------------------------
-- Downstream documents that lock an order
------------------------------------------------------------------------------------------------
CREATE TABLE ph77 (                       -- goods receipt (purchase)
    stt_rec varchar(16) PRIMARY KEY,
    ma_ct   char(3)     DEFAULT 'PN1',
    ma_dvcs varchar(16),
    so_ct   varchar(16),
    ngay_ct date,
    ma_kh   varchar(32),
    status  char(1)     DEFAULT '0'
);
CREATE TABLE ct77 (
    stt_rec     varchar(16) NOT NULL,
    ln          integer     NOT NULL,
    so_ct       varchar(16),
    ma_vt       varchar(32),
    dvt         varchar(16),
    ma_kho      varchar(32),
    so_luong    numeric     DEFAULT 0,
    stt_rec_dh  varchar(16),              -- order stt_rec
    stt_rec_po1 varchar(16),              -- order stt_rec
    ln_po1      integer,
    PRIMARY KEY (stt_rec, ln)
);
CREATE TABLE ph74 (                       -- warehouse receipt
    stt_rec varchar(16) PRIMARY KEY,
    ma_ct   char(3),
    ma_dvcs varchar(16),
    so_ct   varchar(16),
    ngay_ct date,
    status  char(1)     DEFAULT '0'
);
CREATE TABLE ct74 (
    stt_rec     varchar(16) NOT NULL,
    ln          integer     NOT NULL,
    ma_vt       varchar(32),
    ma_kho      varchar(32),
    so_luong    numeric     DEFAULT 0,
    stt_rec_po1 varchar(16),
    PRIMARY KEY (stt_rec, ln)
);
CREATE TABLE ct71 (
    stt_rec     varchar(16) NOT NULL,
    ln          integer     NOT NULL,
    ma_vt       varchar(32),
    so_luong    numeric     DEFAULT 0,
    stt_rec_po1 varchar(16),
    PRIMARY KEY (stt_rec, ln)
);
CREATE TABLE ct72 (
    stt_rec     varchar(16) NOT NULL,
    ln          integer     NOT NULL,
    ma_vt       varchar(32),
    so_luong    numeric     DEFAULT 0,
    stt_rec_po1 varchar(16),
    PRIMARY KEY (stt_rec, ln)
);

------------------------------------------------------------------------------------------------
-- Catalogues
------------------------------------------------------------------------------------------------
CREATE TABLE dmdvcs (                     -- units / branches
    ma_dvcs    varchar(16) PRIMARY KEY,
    ten_dvcs   varchar(255),
    ten_dvcs2  varchar(255),
    dia_chi    varchar(255),
    dien_thoai varchar(64),
    fax        varchar(64),
    ma_so_thue varchar(32)
);

CREATE TABLE dmkh (                       -- suppliers, customers and staff
    ma_kh          varchar(32) PRIMARY KEY,
    ten_kh         varchar(255),
    ten_kh2        varchar(255),
    ong_ba         varchar(255),
    dia_chi        varchar(255),
    dien_thoai     varchar(64),
    fax            varchar(64),
    ma_so_thue     varchar(32),
    ma_tt          varchar(32),             -- dmtt
    nguoi_dai_dien varchar(255),
    ma_ngan        varchar(8),              -- short prefix for order numbers
    cc_yn          smallint    DEFAULT 0,   -- 1 = supplier
    nv_yn          smallint    DEFAULT 0,   -- 1 = salesperson / staff
    ncc_phanbiet   smallint    DEFAULT 0    -- 0 domestic (ma_gd 1), 1 foreign (ma_gd 2)
);

CREATE TABLE dmtkkh (                     -- bank accounts of customers / suppliers
    ma_kh      varchar(32) NOT NULL,
    tk_nh      varchar(64) NOT NULL,
    ten_nh_kh  varchar(255),
    ten_tk_nh  varchar(255),
    swift_code varchar(32),
    PRIMARY KEY (ma_kh, tk_nh)
);

CREATE TABLE dmdvt (                      -- units of measure
    dvt      varchar(16) PRIMARY KEY,
    ten_dvt  varchar(255),
    ten_dvt2 varchar(255)
);

CREATE TABLE dmnsx (                      -- manufacturers (dmvt.ma_kh0)
    ma_nsx   varchar(32) PRIMARY KEY,
    ten_nsx  varchar(255),
    ten_nsx2 varchar(255)
);

CREATE TABLE dmnhvt (                     -- item groups, three levels (loai_nh 1..3)
    ma_nh   varchar(32) NOT NULL,
    loai_nh smallint    NOT NULL,
    ten_nh  varchar(255),
    ten_nh2 varchar(255),
    PRIMARY KEY (loai_nh, ma_nh)
);

CREATE TABLE dmvt (                       -- items
    ma_vt      varchar(32) PRIMARY KEY,
    ten_vt     varchar(255),
    ten_vt2    varchar(255),
    dvt        varchar(16),
    tk_vt      varchar(16),
    nh_vt1     varchar(32),
    nh_vt2     varchar(32),
    nh_vt3     varchar(32),
    ma_kh0     varchar(32),                 -- manufacturer (dmnsx.ma_nsx)
    mss        varchar(64),
    xcolor     varchar(64),
    nuoc_sx    varchar(64),
    chat_lieu  varchar(255),
    tieu_chuan varchar(255),
    uv         varchar(64),
    ma_thue    varchar(16),                 -- dmthue
    ma_thue_nk varchar(16),                 -- dmthuenk
    gia_mua2   numeric     DEFAULT 0,       -- last / reference purchase price
    weight     numeric     DEFAULT 0,
    volume     numeric     DEFAULT 0,
    duong_kinh numeric     DEFAULT 0,
    length     numeric     DEFAULT 0,
    width      numeric     DEFAULT 0,
    height     numeric     DEFAULT 0,
    gia_ton    smallint    DEFAULT 1,
    sua_tk_vt  smallint    DEFAULT 0,
    lo_yn      smallint    DEFAULT 0,
    qc_yn      smallint    DEFAULT 0
);

CREATE TABLE dmqddvt (                    -- unit conversion per item
    ma_vt varchar(32) NOT NULL,
    dvt   varchar(16) NOT NULL,
    he_so numeric     DEFAULT 1,
    PRIMARY KEY (ma_vt, dvt)
);

CREATE TABLE dmkho (                      -- warehouses
    ma_kho   varchar(32) PRIMARY KEY,
    ten_kho  varchar(255),
    ten_kho2 varchar(255),
    ma_dvcs  varchar(16)
);

CREATE TABLE dmhttt (                     -- payment methods
    ma_httt   varchar(32) PRIMARY KEY,
    ten_httt  varchar(255),
    ten_httt2 varchar(255)
);

CREATE TABLE dmtt (                       -- payment terms
    ma_tt     varchar(32) PRIMARY KEY,
    ten_tt    varchar(255),
    ten_tt2   varchar(255),
    han_tt    integer     DEFAULT 0,      -- days to the due date
    han_tt_gg integer     DEFAULT 0,      -- days to the early-payment discount deadline
    pt_gg     numeric     DEFAULT 0       -- early-payment discount %
);

CREATE TABLE dmnx (                       -- receipt/issue reasons
    ma_nx   varchar(32) PRIMARY KEY,
    ten_nx  varchar(255),
    ten_nx2 varchar(255)
);

CREATE TABLE dmmagd (                     -- transaction types per voucher code
    ma_ct   char(3)  NOT NULL,
    ma_gd   integer  NOT NULL,
    ten_gd  varchar(255),
    ten_gd2 varchar(255),
    status  char(1)  DEFAULT '1',
    PRIMARY KEY (ma_ct, ma_gd)
);

CREATE TABLE dmbp (                       -- departments
    ma_bp   varchar(32) PRIMARY KEY,
    ten_bp  varchar(255),
    ten_bp2 varchar(255)
);

CREATE TABLE dmcp (                       -- charge types
    ma_loai varchar(16) PRIMARY KEY,
    ten_cp  varchar(255),
    ten_cp2 varchar(255),
    loai_cp char(1),                      -- 1 freight (cp_vc), 2 insurance (cp_bh), 3 other (cp_khac)
    loai_pb char(1),                      -- allocation basis: 1 quantity, 2 weight, 3 volume, 4 value
    po_yn   smallint DEFAULT 1
);

CREATE TABLE dmthue (                     -- VAT codes
    ma_thue    varchar(16) PRIMARY KEY,
    ten_thue   varchar(255),
    ten_thue2  varchar(255),
    thue_suat  numeric     DEFAULT 0,
    tk_thue_co varchar(16)
);

CREATE TABLE dmthuenk (                   -- import-duty codes
    ma_thue_nk   varchar(16) PRIMARY KEY,
    ten_thue_nk  varchar(255),
    ten_thue_nk2 varchar(255),
    thue_suat_nk numeric     DEFAULT 0,
    tk_thue_nk   varchar(16)
);

CREATE TABLE dmmack (                     -- line discount codes
    ma_ck   varchar(16) PRIMARY KEY,
    ten_ck  varchar(255),
    ten_ck2 varchar(255),
    pt_ck   numeric     DEFAULT 0
);

CREATE TABLE dmloaick (                   -- discount types (discount grid)
    ma_loai  varchar(16) PRIMARY KEY,
    ten_loai varchar(255),
    ten_loai2 varchar(255),
    loai_ck  smallint    NOT NULL DEFAULT 0,  -- 1 or 3: counted in t_ck; 2: not counted
    loai_ck2 smallint    NOT NULL DEFAULT 0,
    loai_ck3 smallint    NOT NULL DEFAULT 0,  -- 0 not spread, 2 spread into ck2, 3 into ck3
    tk_no    varchar(16),
    tk_co    varchar(16)
);

CREATE TABLE dmvv (                       -- jobs / contracts
    ma_vv   varchar(32) PRIMARY KEY,
    ten_vv  varchar(255),
    ten_vv2 varchar(255)
);

CREATE TABLE dmnt (                       -- currencies
    ma_nt   varchar(3) PRIMARY KEY,
    ten_nt  varchar(255),
    ten_nt2 varchar(255)
);

CREATE TABLE dmtgnt (                     -- exchange rates (rate valid from ngay_ct)
    ma_nt   varchar(3) NOT NULL,
    ngay_ct date       NOT NULL,
    ty_gia  numeric    NOT NULL,
    PRIMARY KEY (ma_nt, ngay_ct)
);

CREATE TABLE dmloaivc (                   -- transport types
    ma_loai   varchar(16) PRIMARY KEY,
    ten_loai  varchar(255),
    ten_loai2 varchar(255)
);

CREATE TABLE dmtinh (                     -- provinces
    ma_tinh   varchar(16) PRIMARY KEY,
    ten_tinh  varchar(255),
    ten_tinh2 varchar(255),
    status    char(1) DEFAULT '1'
);

CREATE TABLE dmhuyen (                    -- districts
    ma_huyen   varchar(16) PRIMARY KEY,
    ten_huyen  varchar(255),
    ten_huyen2 varchar(255),
    ma_tinh    varchar(16),
    so_km      numeric DEFAULT 0,
    status     char(1) DEFAULT '1'
);

CREATE TABLE dmdottt (                    -- payment stages
    ma_dot_tt   varchar(16) PRIMARY KEY,
    ten_dot_tt  varchar(255),
    ten_dot_tt2 varchar(255)
);

CREATE TABLE dmmd (                       -- purposes of purchase requests
    ma_md   varchar(16) PRIMARY KEY,
    ten_md  varchar(255),
    ten_md2 varchar(255)
);

CREATE TABLE dmctdf (                     -- voucher defaults per unit and voucher code
    ma_dvcs    varchar(16) NOT NULL,
    ma_ct      char(3)     NOT NULL,
    ma_thue    varchar(16),
    ma_thue_nk varchar(16),
    ma_ck      varchar(16),
    ma_kho     varchar(32),
    ma_nt      varchar(3),
    chk_yn3    smallint    DEFAULT 1,     -- 0: purchase prices locked when editing
    PRIMARY KEY (ma_dvcs, ma_ct)
);

CREATE TABLE dmttct (                     -- statuses per voucher code
    ma_ct       char(3) NOT NULL,
    status      char(1) NOT NULL,
    statusname  varchar(255),
    statusname2 varchar(255),
    PRIMARY KEY (ma_ct, status)
);

CREATE TABLE dmhdct (                     -- actions per voucher code (action combo of the form);
    ma_ct       char(3) NOT NULL,         -- kept apart from dmttct, whose rows fill the status
    action      char(1) NOT NULL,         -- combo of the search dialog
    actionname  varchar(255),
    actionname2 varchar(255),
    PRIMARY KEY (ma_ct, action)
);

CREATE TABLE sysrpoptions (               -- small value lists of forms (form = 'Cttdhd': tinh_trang)
    form       varchar(32) NOT NULL,
    form_id    varchar(8)  NOT NULL,
    form_name  varchar(255),
    form_name2 varchar(255),
    PRIMARY KEY (form, form_id)
);

------------------------------------------------------------------------------------------------
-- Purchase price list (read by getpoitemprice2 and pocreateview)
--   one row per unit (ma_dvcs '' = every unit), item, unit of measure, supplier, currency,
--   effective date and minimum quantity.
------------------------------------------------------------------------------------------------
CREATE TABLE dmgiamua (
    ma_dvcs    varchar(16) NOT NULL DEFAULT '',
    ma_vt      varchar(32) NOT NULL,
    dvt        varchar(16) NOT NULL,
    ma_kh      varchar(32) NOT NULL,
    ma_nt      varchar(3)  NOT NULL,
    ngay_ban   date        NOT NULL,          -- valid from
    sl_tu      numeric     NOT NULL DEFAULT 0, -- minimum ordered quantity for this price
    gia        numeric     NOT NULL DEFAULT 0, -- unit price in ma_nt, per dvt
    ma_thue    varchar(16),                   -- optional VAT code overriding dmvt.ma_thue
    ma_thue_nk varchar(16),                   -- optional duty code overriding dmvt.ma_thue_nk
    ghi_chu    text,
    PRIMARY KEY (ma_dvcs, ma_vt, dvt, ma_kh, ma_nt, ngay_ban, sl_tu)
);

------------------------------------------------------------------------------------------------
-- Stock (read by pocreateview)
------------------------------------------------------------------------------------------------
CREATE TABLE tonkho (                     -- stock movements: + receipt, - issue, in base unit
    id        serial PRIMARY KEY,
    ma_kho    varchar(32) NOT NULL,
    ma_vt     varchar(32) NOT NULL,
    ngay_ct   date        NOT NULL,
    so_luong  numeric     NOT NULL DEFAULT 0,
    dien_giai text
);
CREATE INDEX tonkho_kho_vt ON tonkho (ma_kho, ma_vt, ngay_ct);

CREATE TABLE dmvtkho (                    -- reorder levels per warehouse and item (base unit)
    ma_kho  varchar(32) NOT NULL,
    ma_vt   varchar(32) NOT NULL,
    ton_min numeric     DEFAULT 0,
    ton_max numeric     DEFAULT 0,
    PRIMARY KEY (ma_kho, ma_vt)
);

------------------------------------------------------------------------------------------------
-- Number register of fnc_danhsotudong: last number given per prefix (supplier short code + yy)
------------------------------------------------------------------------------------------------
CREATE TABLE dmso_cham (
    prefix        varchar(16) PRIMARY KEY,
    so_cuoi       integer     NOT NULL DEFAULT 0,
    ngay_cap_nhat timestamp   DEFAULT now()
);

------------------------------------------------------------------------------------------------
-- Other relations read by the code
------------------------------------------------------------------------------------------------
-- Calendar periods: 'Y' years (period_name '2026'), 'W' weeks (period_name '1'..'53').
CREATE TABLE date (
    period_type  char(1)     NOT NULL,
    period_name  varchar(16) NOT NULL,
    period_start date        NOT NULL,
    period_end   date        NOT NULL,
    PRIMARY KEY (period_type, period_start)
);

-- Electronic signatures of users (print).
CREATE TABLE userinfopic (
    user_id        integer PRIMARY KEY,
    chu_ky_dien_tu bytea
);

-- Column widths of the order header (search.cs pads so_ct to this width).
CREATE VIEW columns AS
SELECT c.column_name::varchar(64)              AS column_name,
       c.character_maximum_length::integer     AS length
  FROM information_schema.columns c
 WHERE c.table_schema = current_schema()
   AND c.table_name = 'ph94';
