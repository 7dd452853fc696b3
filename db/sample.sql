-- Sample data of the purchase-order database (loaded last by db/create.sh).
--
-- Keys a test writer needs
--   units        CTY (head office), CN1 (branch)
--   warehouses   K1, K2 (CTY), K3 (CN1)
--   items        VT001 steel pipe (KG), VT002 aluminium sheet (CAI), VT003 bolt (CAI; HOP = 100),
--                VT004 paint (KG), VT005 bearing (CAI, imported; HOP = 10), VT006 hydraulic oil (KG)
--   suppliers    NCC01 'AP' domestic, NCC02 'SM' domestic, NCC03 'OB' foreign (ncc_phanbiet 1),
--                NCC04 'BM' domestic; customer KH01 (cc_yn 0); salespersons NV01, NV02 (nv_yn 1)
--   orders       PO1000000001 .. PO1000000006 (stt_rec); PO1000000006 belongs to CN1
--   requests     PR1000000001 .. PR1000000007; goods receipt PN1000000001 locks PO1000000001
-- Order amounts are derived below with the same rules as the form (ReCalAllOnRow, UpdateTotal,
-- AllocateCharge), and postpo() is run for every order at the end.

SET client_min_messages = warning;

------------------------------------------------------------------------------------------------
-- Units, warehouses, departments
------------------------------------------------------------------------------------------------
INSERT INTO dmdvcs (ma_dvcs, ten_dvcs, ten_dvcs2, dia_chi, dien_thoai, fax, ma_so_thue) VALUES
    ('CTY', 'Công ty TNHH Cơ khí Phương Nam', 'Phuong Nam Engineering Co., Ltd.',
            '25 Đường số 7, KCN Tân Bình, TP Hồ Chí Minh', '028 3815 2468', '028 3815 2469', '0312345678'),
    ('CN1', 'Chi nhánh Hà Nội - Công ty TNHH Cơ khí Phương Nam', 'Phuong Nam Engineering - Hanoi Branch',
            '88 Phạm Văn Đồng, Cầu Giấy, Hà Nội', '024 3755 1357', '024 3755 1358', '0312345678-001');

INSERT INTO dmkho (ma_kho, ten_kho, ten_kho2, ma_dvcs) VALUES
    ('K1', 'Kho vật tư',           'Materials warehouse',     'CTY'),
    ('K2', 'Kho hóa chất',         'Chemicals warehouse',     'CTY'),
    ('K3', 'Kho chi nhánh Hà Nội', 'Hanoi branch warehouse',  'CN1');

INSERT INTO dmbp (ma_bp, ten_bp, ten_bp2) VALUES
    ('VT', 'Phòng Vật tư',        'Purchasing department'),
    ('SX', 'Phân xưởng sản xuất', 'Production workshop'),
    ('KD', 'Phòng Kinh doanh',    'Sales department');

------------------------------------------------------------------------------------------------
-- Units of measure, taxes, items
------------------------------------------------------------------------------------------------
INSERT INTO dmdvt (dvt, ten_dvt, ten_dvt2) VALUES
    ('CAI', 'Cái',     'Piece'),
    ('HOP', 'Hộp',     'Box'),
    ('KG',  'Kilôgam', 'Kilogram');

INSERT INTO dmthue (ma_thue, ten_thue, ten_thue2, thue_suat, tk_thue_co) VALUES
    ('00',  'Không chịu thuế', 'Not taxable', 0,  '1331'),
    ('V05', 'Thuế GTGT 5%',    'VAT 5%',      5,  '1331'),
    ('V10', 'Thuế GTGT 10%',   'VAT 10%',     10, '1331');

INSERT INTO dmthuenk (ma_thue_nk, ten_thue_nk, ten_thue_nk2, thue_suat_nk, tk_thue_nk) VALUES
    ('NK00', 'Thuế nhập khẩu 0%', 'Import duty 0%', 0, '3333'),
    ('NK05', 'Thuế nhập khẩu 5%', 'Import duty 5%', 5, '3333');

INSERT INTO dmnsx (ma_nsx, ten_nsx, ten_nsx2) VALUES
    ('NSX01', 'Nhà máy thép Phú Mỹ',        'Phu My Steel Mill'),
    ('NSX02', 'Orion Bearings Co., Ltd.',   'Orion Bearings Co., Ltd.'),
    ('NSX03', 'Công ty Sơn Đông Phương',    'Dong Phuong Paint Co.');

INSERT INTO dmnhvt (ma_nh, loai_nh, ten_nh, ten_nh2) VALUES
    ('NL', 1, 'Nguyên vật liệu', 'Raw materials'),
    ('PT', 1, 'Phụ tùng',        'Spare parts'),
    ('HC', 1, 'Hóa chất',        'Chemicals'),
    ('KL', 2, 'Kim loại',        'Metals'),
    ('PK', 2, 'Phụ kiện',        'Accessories'),
    ('DM', 2, 'Dầu mỡ, sơn',     'Oils and paints'),
    ('TN', 3, 'Hàng trong nước', 'Domestic'),
    ('NK', 3, 'Hàng nhập khẩu',  'Imported');

INSERT INTO dmvt (ma_vt, ten_vt, ten_vt2, dvt, tk_vt, nh_vt1, nh_vt2, nh_vt3, ma_kh0, mss, xcolor,
                  nuoc_sx, chat_lieu, tieu_chuan, uv, ma_thue, ma_thue_nk, gia_mua2,
                  weight, volume, duong_kinh, length, width, height, gia_ton, sua_tk_vt, lo_yn, qc_yn) VALUES
    ('VT001', 'Ống thép đen phi 60', 'Black steel pipe D60', 'KG', '1521', 'NL', 'KL', 'TN', 'NSX01',
     'OT60', 'Đen', 'Việt Nam', 'Thép CT3', 'TCVN 3783', '', 'V10', 'NK00', 18500,
     1, 0.0013, 60.3, 6000, 0, 0, 1, 0, 0, 1),
    ('VT002', 'Tấm nhôm 1000x2000x2', 'Aluminium sheet 1000x2000x2', 'CAI', '1521', 'NL', 'KL', 'TN', 'NSX01',
     'AL2', 'Bạc', 'Việt Nam', 'Nhôm A1050', 'ASTM B209', '', 'V10', 'NK00', 1250000,
     10.8, 0.004, 0, 2000, 1000, 2, 1, 0, 0, 0),
    ('VT003', 'Bu lông M10x50', 'Bolt M10x50', 'CAI', '1522', 'PT', 'PK', 'TN', 'NSX01',
     'BL10', 'Trắng', 'Việt Nam', 'Thép mạ kẽm', 'DIN 933', '', 'V10', 'NK00', 500,
     0.05, 0.00001, 10, 50, 0, 0, 1, 0, 0, 0),
    ('VT004', 'Sơn chống gỉ', 'Anti-rust paint', 'KG', '1522', 'HC', 'DM', 'TN', 'NSX03',
     'SCG', 'Đỏ', 'Việt Nam', 'Sơn gốc dầu', 'TCVN 8789', '', 'V05', 'NK00', 85000,
     1, 0.0009, 0, 0, 0, 0, 1, 0, 1, 0),
    ('VT005', 'Vòng bi 6205', 'Ball bearing 6205', 'CAI', '1522', 'PT', 'PK', 'NK', 'NSX02',
     'VB6205', '', 'Nhật Bản', 'Thép crôm', 'ISO 15', 'UV', 'V10', 'NK05', 2.5,
     0.13, 0.0001, 52, 52, 52, 15, 1, 0, 0, 1),
    ('VT006', 'Dầu thủy lực ISO 46', 'Hydraulic oil ISO 46', 'KG', '1522', 'HC', 'DM', 'TN', 'NSX03',
     'DTL46', '', 'Việt Nam', 'Dầu khoáng', 'ISO 6743', '', 'V10', 'NK00', 62000,
     1, 0.0011, 0, 0, 0, 0, 1, 0, 1, 0);

INSERT INTO dmqddvt (ma_vt, dvt, he_so) VALUES
    ('VT001', 'KG', 1),
    ('VT002', 'CAI', 1),
    ('VT003', 'CAI', 1), ('VT003', 'HOP', 100),
    ('VT004', 'KG', 1),
    ('VT005', 'CAI', 1), ('VT005', 'HOP', 10),
    ('VT006', 'KG', 1);

------------------------------------------------------------------------------------------------
-- Currencies and exchange rates
------------------------------------------------------------------------------------------------
INSERT INTO dmnt (ma_nt, ten_nt, ten_nt2) VALUES
    ('VND', 'Đồng Việt Nam', 'Vietnamese dong'),
    ('USD', 'Đô la Mỹ',      'US dollar');

INSERT INTO dmtgnt (ma_nt, ngay_ct, ty_gia) VALUES
    ('VND', '2020-01-01', 1),
    ('USD', '2026-01-01', 25000),
    ('USD', '2026-05-01', 25400),
    ('USD', '2026-10-01', 25800);

------------------------------------------------------------------------------------------------
-- Payment terms and methods, reasons, discounts, charges, stages, jobs, purposes
------------------------------------------------------------------------------------------------
INSERT INTO dmtt (ma_tt, ten_tt, ten_tt2, han_tt, han_tt_gg, pt_gg) VALUES
    ('30N', 'Thanh toán trong 30 ngày, CK 2% nếu trả trong 10 ngày', 'Net 30, 2% 10 days', 30, 10, 2),
    ('15N', 'Thanh toán trong 15 ngày',                              'Net 15',             15, 0,  0),
    ('TT',  'Thanh toán trước khi giao hàng',                        'Payment in advance', 0,  0,  0);

INSERT INTO dmhttt (ma_httt, ten_httt, ten_httt2) VALUES
    ('TM', 'Tiền mặt',       'Cash'),
    ('CK', 'Chuyển khoản',   'Bank transfer'),
    ('LC', 'Thư tín dụng',   'Letter of credit');

INSERT INTO dmnx (ma_nx, ten_nx, ten_nx2) VALUES
    ('331', 'Mua hàng chưa thanh toán', 'Purchase on credit'),
    ('111', 'Mua hàng trả tiền mặt',    'Cash purchase');

INSERT INTO dmmack (ma_ck, ten_ck, ten_ck2, pt_ck) VALUES
    ('CK00', 'Không chiết khấu',  'No discount',  0),
    ('CK02', 'Chiết khấu 2%',     'Discount 2%',  2),
    ('CK05', 'Chiết khấu 5%',     'Discount 5%',  5);

INSERT INTO dmloaick (ma_loai, ten_loai, ten_loai2, loai_ck, loai_ck2, loai_ck3, tk_no, tk_co) VALUES
    ('CKTM', 'Chiết khấu thương mại',    'Trade discount',          1, 0, 2, '331', '1521'),
    ('CKSL', 'Chiết khấu theo sản lượng', 'Volume discount',         3, 0, 3, '331', '1521'),
    ('CKTT', 'Chiết khấu thanh toán',    'Early payment discount',  2, 0, 0, '331', '515');

INSERT INTO dmcp (ma_loai, ten_cp, ten_cp2, loai_cp, loai_pb, po_yn) VALUES
    ('VC', 'Chi phí vận chuyển', 'Freight',         '1', '2', 1),   -- by weight
    ('BH', 'Chi phí bảo hiểm',   'Insurance',       '2', '4', 1),   -- by value
    ('BX', 'Chi phí bốc xếp',    'Handling',        '3', '1', 1),   -- by quantity
    ('LK', 'Chi phí lưu kho',    'Storage',         '3', '3', 1),   -- by volume
    ('KH', 'Chi phí khác',       'Other (not PO)',  '3', '4', 0);

INSERT INTO dmdottt (ma_dot_tt, ten_dot_tt, ten_dot_tt2) VALUES
    ('D1', 'Tạm ứng',                   'Advance payment'),
    ('D2', 'Thanh toán khi giao hàng',  'Payment on delivery'),
    ('D3', 'Quyết toán',                'Final settlement');

INSERT INTO dmvv (ma_vv, ten_vv, ten_vv2) VALUES
    ('HD26-001', 'Hợp đồng cung cấp ống thép năm 2026', 'Steel pipe supply contract 2026'),
    ('HD26-002', 'Hợp đồng nhập khẩu vòng bi',          'Bearing import contract');

INSERT INTO dmmd (ma_md, ten_md, ten_md2) VALUES
    ('SX', 'Phục vụ sản xuất', 'Production'),
    ('BT', 'Bảo trì máy móc',  'Maintenance');

INSERT INTO dmloaivc (ma_loai, ten_loai, ten_loai2) VALUES
    ('X5T',  'Xe tải 5 tấn',    '5-ton truck'),
    ('X10T', 'Xe tải 10 tấn',   '10-ton truck'),
    ('CONT', 'Xe container',    'Container truck');

INSERT INTO dmtinh (ma_tinh, ten_tinh, ten_tinh2, status) VALUES
    ('HCM', 'TP Hồ Chí Minh', 'Ho Chi Minh City', '1'),
    ('HN',  'Hà Nội',         'Hanoi',            '1'),
    ('BD',  'Bình Dương',     'Binh Duong',       '1'),
    ('XX',  'Tỉnh ngừng dùng', 'Obsolete province', '0');

INSERT INTO dmhuyen (ma_huyen, ten_huyen, ten_huyen2, ma_tinh, so_km, status) VALUES
    ('HCM-Q1', 'Quận 1',        'District 1',        'HCM', 12, '1'),
    ('HCM-TD', 'TP Thủ Đức',    'Thu Duc City',      'HCM', 18, '1'),
    ('HN-CG',  'Quận Cầu Giấy', 'Cau Giay District', 'HN',  8,  '1'),
    ('BD-TA',  'TP Thuận An',   'Thuan An City',     'BD',  25, '1');

------------------------------------------------------------------------------------------------
-- Suppliers, customers, staff and their bank accounts
------------------------------------------------------------------------------------------------
INSERT INTO dmkh (ma_kh, ten_kh, ten_kh2, ong_ba, dia_chi, dien_thoai, fax, ma_so_thue, ma_tt,
                  nguoi_dai_dien, ma_ngan, cc_yn, nv_yn, ncc_phanbiet) VALUES
    ('NCC01', 'Công ty CP Thép An Phú', 'An Phu Steel JSC', 'Nguyễn Văn An',
     '12 Xa lộ Hà Nội, TP Thủ Đức, TP Hồ Chí Minh', '028 3896 1234', '028 3896 1235', '0301112223', '30N',
     'Ông Nguyễn Văn An - Giám đốc', 'AP', 1, 0, 0),
    ('NCC02', 'Công ty TNHH Nhôm Sao Mai', 'Sao Mai Aluminium Co., Ltd.', 'Trần Thị Mai',
     '45 Quốc lộ 13, TP Thuận An, Bình Dương', '0274 375 6789', '0274 375 6790', '3701234567', '15N',
     'Bà Trần Thị Mai - Tổng giám đốc', 'SM', 1, 0, 0),
    ('NCC03', 'Orion Bearings Co., Ltd.', 'Orion Bearings Co., Ltd.', 'Mr. Kenji Sato',
     '3-2-1 Minato, Osaka, Japan', '+81 6 1234 5678', '+81 6 1234 5679', 'JP-5566778899', 'TT',
     'Mr. Kenji Sato - Sales Director', 'OB', 1, 0, 1),
    ('NCC04', 'Công ty TNHH Hóa chất Bình Minh', 'Binh Minh Chemicals Co., Ltd.', 'Lê Văn Minh',
     '7 Lê Văn Việt, TP Thủ Đức, TP Hồ Chí Minh', '028 3730 4455', '028 3730 4456', '0304445556', '30N',
     'Ông Lê Văn Minh - Giám đốc', 'BM', 1, 0, 0),
    ('KH01', 'Công ty CP Xây dựng Hưng Thịnh', 'Hung Thinh Construction JSC', 'Phạm Văn Hưng',
     '100 Nguyễn Văn Linh, Quận 7, TP Hồ Chí Minh', '028 3775 8899', '', '0305556667', '15N',
     'Ông Phạm Văn Hưng - Giám đốc', 'HT', 0, 0, 0),
    ('NV01', 'Trần Văn Nam', 'Tran Van Nam', '', '', '0903 111 222', '', '', '', '', '', 0, 1, 0),
    ('NV02', 'Lê Thị Hoa',   'Le Thi Hoa',   '', '', '0903 333 444', '', '', '', '', '', 0, 1, 0);

INSERT INTO dmtkkh (ma_kh, tk_nh, ten_nh_kh, ten_tk_nh, swift_code) VALUES
    ('NCC01', '0071001234567', 'Ngân hàng TMCP Ngoại thương - CN TP HCM', 'Công ty CP Thép An Phú', 'BFTVVNVX'),
    ('NCC01', '1903456789012', 'Ngân hàng TMCP Kỹ thương - CN Thủ Đức',   'Công ty CP Thép An Phú', 'VTCBVNVX'),
    ('NCC02', '6020123456789', 'Ngân hàng Nông nghiệp - CN Bình Dương',   'Công ty TNHH Nhôm Sao Mai', 'VBAAVNVX'),
    ('NCC03', '1234567890',    'Osaka Commerce Bank, Umeda branch',        'Orion Bearings Co., Ltd.', 'OSCBJPJT');

------------------------------------------------------------------------------------------------
-- Voucher defaults per unit (dmctdf)
------------------------------------------------------------------------------------------------
INSERT INTO dmctdf (ma_dvcs, ma_ct, ma_thue, ma_thue_nk, ma_ck, ma_kho, ma_nt, chk_yn3) VALUES
    ('CTY', 'PO1', 'V10', 'NK05', 'CK00', 'K1', 'VND', 1),
    ('CN1', 'PO1', 'V10', 'NK00', 'CK00', 'K3', 'VND', 0);

------------------------------------------------------------------------------------------------
-- Purchase price list (getpoitemprice2)
------------------------------------------------------------------------------------------------
INSERT INTO dmgiamua (ma_dvcs, ma_vt, dvt, ma_kh, ma_nt, ngay_ban, sl_tu, gia, ma_thue, ma_thue_nk, ghi_chu) VALUES
    ('',    'VT001', 'KG',  'NCC01', 'VND', '2025-06-01', 0,    19000,   NULL, NULL, 'Giá cũ'),
    ('',    'VT001', 'KG',  'NCC01', 'VND', '2026-01-01', 0,    18500,   NULL, NULL, NULL),
    ('',    'VT001', 'KG',  'NCC01', 'VND', '2026-01-01', 1000, 18000,   NULL, NULL, 'Từ 1000 kg'),
    ('',    'VT002', 'CAI', 'NCC02', 'VND', '2026-01-01', 0,    1250000, NULL, NULL, NULL),
    ('',    'VT003', 'CAI', 'NCC01', 'VND', '2026-01-01', 0,    500,     NULL, NULL, 'Giá theo cái; hộp = 100 cái'),
    ('',    'VT004', 'KG',  'NCC04', 'VND', '2026-01-01', 0,    85000,   NULL, NULL, NULL),
    ('',    'VT005', 'CAI', 'NCC03', 'USD', '2026-01-01', 0,    2.50,    NULL, NULL, NULL),
    ('',    'VT005', 'CAI', 'NCC03', 'USD', '2026-01-01', 100,  2.30,    NULL, NULL, 'From 100 pcs'),
    ('',    'VT006', 'KG',  'NCC04', 'VND', '2026-03-01', 0,    62000,   NULL, NULL, NULL),
    ('CN1', 'VT006', 'KG',  'NCC04', 'VND', '2026-03-01', 0,    60000,   NULL, NULL, 'Giá riêng chi nhánh');

------------------------------------------------------------------------------------------------
-- Stock movements and reorder levels (pocreateview)
------------------------------------------------------------------------------------------------
INSERT INTO tonkho (ma_kho, ma_vt, ngay_ct, so_luong, dien_giai) VALUES
    ('K1', 'VT001', '2026-01-05',  500,   'Tồn đầu năm'),
    ('K1', 'VT001', '2026-03-20',  600,   'Nhập theo PN1000000001'),
    ('K1', 'VT001', '2026-04-10', -820,   'Xuất sản xuất'),
    ('K1', 'VT002', '2026-01-05',  20,    'Tồn đầu năm'),
    ('K1', 'VT002', '2026-05-02', -14,    'Xuất sản xuất'),
    ('K1', 'VT003', '2026-01-05',  3000,  'Tồn đầu năm'),
    ('K1', 'VT003', '2026-06-15', -2500,  'Xuất sản xuất'),
    ('K2', 'VT004', '2026-01-05',  40,    'Tồn đầu năm'),
    ('K1', 'VT005', '2026-01-05',  150,   'Tồn đầu năm'),
    ('K1', 'VT005', '2026-02-10', -100,   'Xuất bảo trì'),
    ('K1', 'VT006', '2026-01-05',  30,    'Tồn đầu năm'),
    ('K3', 'VT006', '2026-01-05',  200,   'Tồn đầu năm'),
    ('K3', 'VT006', '2026-06-01', -150,   'Xuất sản xuất'),
    ('K3', 'VT001', '2026-01-05',  100,   'Tồn đầu năm');

INSERT INTO dmvtkho (ma_kho, ma_vt, ton_min, ton_max) VALUES
    ('K1', 'VT001', 500, 2000),
    ('K1', 'VT002', 10,  50),
    ('K1', 'VT003', 1000, 5000),
    ('K2', 'VT004', 50,  200),
    ('K1', 'VT005', 100, 400),
    ('K1', 'VT006', 50,  100),
    ('K3', 'VT006', 100, 300),
    ('K3', 'VT001', 50,  200);

------------------------------------------------------------------------------------------------
-- Calendar periods: years 2025-2027 and ISO weeks (Monday-Sunday) named by week number
------------------------------------------------------------------------------------------------
INSERT INTO date (period_type, period_name, period_start, period_end)
SELECT 'Y', y::text, make_date(y, 1, 1), make_date(y, 12, 31)
  FROM generate_series(2025, 2027) AS y;

INSERT INTO date (period_type, period_name, period_start, period_end)
SELECT 'W', extract(week FROM d)::integer::text, d::date, (d + interval '6 days')::date
  FROM generate_series('2024-12-30'::date, '2027-12-27'::date, interval '7 days') AS d;

------------------------------------------------------------------------------------------------
-- Signatures of users 1 and 2 (1x1 PNG images)
------------------------------------------------------------------------------------------------
INSERT INTO userinfopic (user_id, chu_ky_dien_tu) VALUES
    (1, decode('89504e470d0a1a0a0000000d4948445200000001000000010802000000907753de0000000c49444154789c636060f80f00010301000889c2ec0000000049454e44ae426082', 'hex')),
    (2, decode('89504e470d0a1a0a0000000d4948445200000001000000010802000000907753de0000000c49444154789c63f8cfc0000003010100c9fe92ef0000000049454e44ae426082', 'hex'));

------------------------------------------------------------------------------------------------
-- Purchase requests (ph91 / ct91) and their delivery schedules (ctkhnh keyed by the request)
--   PR1000000001 CTY VT  ordered in full by PO1000000001            -> status 4 after postpo
--   PR1000000002 CTY VT  line 1 half ordered by PO1000000002        -> status 3
--   PR1000000003 CTY VT  only referenced by the draft PO1000000004  -> stays 2
--   PR1000000004 CN1 SX  line 1 ordered by PO1000000006, line 2 not -> status 3
--   PR1000000005 CTY SX  awaiting approval (status 1)
--   PR1000000006 CTY VT  approved, nothing ordered                  -> stays 2
------------------------------------------------------------------------------------------------
INSERT INTO ph91 (stt_rec, ma_ct, ma_dvcs, so_ct, ngay_ct, ma_bp, ma_md, status, ngay_duyet, tag,
                  ma_nt, ty_gia, dien_giai, user_id0, user_duyet) VALUES
    ('PR1000000001', 'PR1', 'CTY', 'YC260001', '2026-02-20', 'VT', 'SX', '2', '2026-02-22', 1, 'VND', 1, 'Vật tư sản xuất quý 1', 1, 1),
    ('PR1000000002', 'PR1', 'CTY', 'YC260002', '2026-04-01', 'VT', 'SX', '2', '2026-04-03', 1, 'VND', 1, 'Vật tư sản xuất quý 2', 2, 1),
    ('PR1000000003', 'PR1', 'CTY', 'YC260003', '2026-06-01', 'VT', 'BT', '2', '2026-06-05', 1, 'VND', 1, 'Vật tư bảo trì', 2, 1),
    ('PR1000000004', 'PR1', 'CN1', 'YC260004', '2026-07-01', 'SX', 'SX', '2', '2026-07-02', 1, 'VND', 1, 'Vật tư chi nhánh', 1, 1),
    ('PR1000000005', 'PR1', 'CTY', 'YC260005', '2026-11-20', 'SX', 'SX', '1', NULL,         1, 'VND', 1, 'Chờ duyệt', 2, NULL),
    ('PR1000000006', 'PR1', 'CTY', 'YC260006', '2026-12-01', 'VT', 'SX', '2', '2026-12-02', 1, 'USD', 25800, 'Vật tư sản xuất tháng 12', 1, 1);

INSERT INTO ct91 (stt_rec, ln, ma_ct, ngay_ct, so_ct, ma_vt, dvt, he_so, ma_kho, so_luong, sl_duyet,
                  app_yn_i, ma_vv, tk_vt, gia_nt, gia, tien_nt, tien, ma_md, muc_dich_sd, dien_giai,
                  dvt1, so_luong1, so_ct_dhb, dau_tuan, po_khsx) VALUES
    ('PR1000000001', 1, 'PR1', '2026-02-20', 'YC260001', 'VT001', 'KG',  1,   'K1', 1000, 1000, 1, 'HD26-001', '1521', 18000, 18000, 18000000, 18000000, 'SX', 'Gia công khung', 'Ống thép khung máy', 'KG', 1000, 'DHB26-01', 'T09', 'KHSX-03'),
    ('PR1000000001', 2, 'PR1', '2026-02-20', 'YC260001', 'VT003', 'HOP', 100, 'K1', 20,   20,   1, 'HD26-001', '1522', 50000, 50000, 1000000,  1000000,  'SX', 'Lắp ráp',        'Bu lông lắp khung',  'HOP', 20,  'DHB26-01', 'T09', 'KHSX-03'),
    ('PR1000000002', 1, 'PR1', '2026-04-01', 'YC260002', 'VT002', 'CAI', 1,   'K1', 20,   20,   1, NULL,       '1521', 1250000, 1250000, 25000000, 25000000, 'SX', 'Vỏ tủ điện', 'Tấm nhôm', 'CAI', 20, 'DHB26-05', 'T15', 'KHSX-04'),
    ('PR1000000002', 2, 'PR1', '2026-04-01', 'YC260002', 'VT003', 'HOP', 100, 'K1', 10,   10,   1, NULL,       '1522', 50000, 50000, 500000, 500000, 'SX', 'Lắp ráp', 'Bu lông', 'HOP', 10, 'DHB26-05', 'T15', 'KHSX-04'),
    ('PR1000000003', 1, 'PR1', '2026-06-01', 'YC260003', 'VT004', 'KG',  1,   'K2', 40,   40,   1, NULL,       '1522', 85000, 85000, 3400000, 3400000, 'BT', 'Sơn lại nhà xưởng', 'Sơn chống gỉ', 'KG', 40, '', 'T24', ''),
    ('PR1000000003', 2, 'PR1', '2026-06-01', 'YC260003', 'VT006', 'KG',  1,   'K1', 60,   60,   1, NULL,       '1522', 62000, 62000, 3720000, 3720000, 'BT', 'Thay dầu máy ép', 'Dầu thủy lực', 'KG', 60, '', 'T24', ''),
    ('PR1000000003', 3, 'PR1', '2026-06-01', 'YC260003', 'VT001', 'KG',  1,   'K1', 300,  300,  1, NULL,       '1521', 18500, 18500, 5550000, 5550000, 'BT', 'Sửa giá đỡ', 'Ống thép', 'KG', 300, '', 'T24', ''),
    ('PR1000000003', 4, 'PR1', '2026-06-01', 'YC260003', 'VT005', 'CAI', 1,   'K1', 50,   50,   1, NULL,       '1522', 62500, 62500, 3125000, 3125000, 'BT', 'Thay vòng bi', 'Vòng bi', 'CAI', 50, '', 'T24', ''),
    ('PR1000000004', 1, 'PR1', '2026-07-01', 'YC260004', 'VT006', 'KG',  1,   'K3', 100,  100,  1, NULL,       '1522', 60000, 60000, 6000000, 6000000, 'SX', 'Máy ép chi nhánh', 'Dầu thủy lực', 'KG', 100, '', 'T27', ''),
    ('PR1000000004', 2, 'PR1', '2026-07-01', 'YC260004', 'VT001', 'KG',  1,   'K3', 50,   50,   1, NULL,       '1521', 18500, 18500, 925000, 925000, 'SX', 'Khung giá kệ', 'Ống thép', 'KG', 50, '', 'T27', ''),
    ('PR1000000005', 1, 'PR1', '2026-11-20', 'YC260005', 'VT003', 'HOP', 100, 'K1', 5,    0,    0, NULL,       '1522', 50000, 50000, 250000, 250000, 'SX', 'Lắp ráp', 'Bu lông', 'HOP', 5, '', 'T47', ''),
    ('PR1000000006', 1, 'PR1', '2026-12-01', 'YC260006', 'VT002', 'CAI', 1,   'K1', 5,    5,    1, NULL,       '1521', 48.45, 1250000, 242.25, 6250000, 'SX', 'Vỏ tủ điện', 'Tấm nhôm', 'CAI', 5, 'DHB26-12', 'T49', 'KHSX-12'),
    ('PR1000000006', 2, 'PR1', '2026-12-01', 'YC260006', 'VT004', 'KG',  1,   'K2', 20,   20,   1, NULL,       '1522', 3.29, 85000, 65.80, 1700000, 'SX', 'Sơn vỏ tủ', 'Sơn chống gỉ', 'KG', 20, 'DHB26-12', 'T49', 'KHSX-12');

INSERT INTO ctkhnh (stt_rec, ln, ln_item, ma_ct, ma_gd, so_ct, ngay_ct, ma_vt, so_luong, weight,
                    ngay_de_nghi_nh, ngay_hua_nh, dau_tuan, ghi_chu) VALUES
    ('PR1000000001', 1, 1, 'PR1', 1, 'YC260001', '2026-02-20', 'VT001', 600, 600, '2026-03-16', '2026-03-16', 'T12', 'Đợt 1'),
    ('PR1000000001', 2, 1, 'PR1', 1, 'YC260001', '2026-02-20', 'VT001', 400, 400, '2026-04-06', '2026-04-06', 'T15', 'Đợt 2'),
    ('PR1000000001', 3, 2, 'PR1', 1, 'YC260001', '2026-02-20', 'VT003', 20,  100, '2026-03-16', '2026-03-16', 'T12', ''),
    ('PR1000000003', 1, 1, 'PR1', 1, 'YC260003', '2026-06-01', 'VT004', 40,  40,  '2026-06-22', '2026-06-22', 'T26', ''),
    ('PR1000000003', 2, 2, 'PR1', 1, 'YC260003', '2026-06-01', 'VT006', 60,  60,  '2026-06-22', '2026-06-22', 'T26', ''),
    ('PR1000000003', 3, 3, 'PR1', 1, 'YC260003', '2026-06-01', 'VT001', 150, 150, '2026-06-29', '2026-06-29', 'T27', 'Đợt 1'),
    ('PR1000000003', 4, 3, 'PR1', 1, 'YC260003', '2026-06-01', 'VT001', 150, 150, '2026-07-13', '2026-07-13', 'T29', 'Đợt 2'),
    ('PR1000000003', 5, 4, 'PR1', 1, 'YC260003', '2026-06-01', 'VT005', 50,  6.5, '2026-07-06', '2026-07-06', 'T28', ''),
    ('PR1000000006', 1, 1, 'PR1', 1, 'YC260006', '2026-12-01', 'VT002', 5,   54,  '2026-12-21', '2026-12-21', 'T52', ''),
    ('PR1000000006', 2, 2, 'PR1', 1, 'YC260006', '2026-12-01', 'VT004', 10,  10,  '2026-12-21', '2026-12-21', 'T52', 'Đợt 1'),
    ('PR1000000006', 3, 2, 'PR1', 1, 'YC260006', '2026-12-01', 'VT004', 10,  10,  '2027-01-11', '2027-01-11', 'T03', 'Đợt 2');

-- PR1000000007 CTY SX  approved, nothing ordered, in VND: the requests and requirements of the
--                      production workshop for a new order (line 2 delivered in two lots)
INSERT INTO ph91 (stt_rec, ma_ct, ma_dvcs, so_ct, ngay_ct, ma_bp, ma_md, status, ngay_duyet, tag,
                  ma_nt, ty_gia, dien_giai, user_id0, user_duyet) VALUES
    ('PR1000000007', 'PR1', 'CTY', 'YC260007', '2026-12-07', 'SX', 'SX', '2', '2026-12-08', 1, 'VND', 1, 'Vật tư sản xuất tháng 1', 1, 1);

INSERT INTO ct91 (stt_rec, ln, ma_ct, ngay_ct, so_ct, ma_vt, dvt, he_so, ma_kho, so_luong, sl_duyet,
                  app_yn_i, ma_vv, tk_vt, gia_nt, gia, tien_nt, tien, ma_md, muc_dich_sd, dien_giai,
                  dvt1, so_luong1, so_ct_dhb, dau_tuan, po_khsx) VALUES
    ('PR1000000007', 1, 'PR1', '2026-12-07', 'YC260007', 'VT001', 'KG', 1, 'K1', 200, 200, 1, NULL, '1521', 18500, 18500, 3700000, 3700000, 'SX', 'Khung máy ép', 'Ống thép', 'KG', 200, 'DHB27-01', 'T53', 'KHSX-13'),
    ('PR1000000007', 2, 'PR1', '2026-12-07', 'YC260007', 'VT006', 'KG', 1, 'K1', 30,  30,  1, NULL, '1522', 62000, 62000, 1860000, 1860000, 'SX', 'Dầu máy ép',   'Dầu thủy lực', 'KG', 30, 'DHB27-01', 'T52', 'KHSX-13');

INSERT INTO ctkhnh (stt_rec, ln, ln_item, ma_ct, ma_gd, so_ct, ngay_ct, ma_vt, so_luong, weight,
                    ngay_de_nghi_nh, ngay_hua_nh, dau_tuan, ghi_chu) VALUES
    ('PR1000000007', 1, 1, 'PR1', 1, 'YC260007', '2026-12-07', 'VT001', 200, 200, '2026-12-28', '2026-12-28', 'T53', ''),
    ('PR1000000007', 2, 2, 'PR1', 1, 'YC260007', '2026-12-07', 'VT006', 15,  15,  '2026-12-21', '2026-12-21', 'T52', 'Đợt 1'),
    ('PR1000000007', 3, 2, 'PR1', 1, 'YC260007', '2026-12-07', 'VT006', 15,  15,  '2027-01-04', '2027-01-04', 'T01', 'Đợt 2');

------------------------------------------------------------------------------------------------
-- Purchase orders
--   PO1000000001 CTY NCC01 AP260001 2026-03-02 approved (2)   VND  2 lines from PR1, charge,
--                discount, schedule, payment stages; locked by goods receipt PN1000000001
--   PO1000000002 CTY NCC02 SM260001 2026-04-15 awaiting (1)   VND  entered by user 2, from PR2
--   PO1000000003 CTY NCC03 OB260001 2026-05-20 approved (2)   USD  import (ma_gd 2), 2 charges
--   PO1000000004 CTY NCC04 BM260001 2026-06-10 draft (0)      VND  entered by user 2, from PR3
--   PO1000000005 CTY NCC01 AP260002 2026-09-01 approved (2)   VND  line discount 2%
--   PO1000000006 CN1 NCC04 BM260002 2026-07-08 approved (2)   VND  from PR4
------------------------------------------------------------------------------------------------
INSERT INTO ph94 (stt_rec, ma_ct, ma_dvcs, ma_gd, status, so_ct, ngay_ct, ngay_lct,
                  ma_kh, ten_kh, ong_ba, dia_chi, dien_thoai,
                  ma_kh2, ong_ba2, dia_chi2, ma_so_thue2, ong_ba3, dia_chi3,
                  ma_nvbh, ma_bp, ma_nt, ty_gia, ma_tt, ngay_tt, ngay_tt_ck, pt_tt_ck, ma_httt, ma_nx,
                  ma_kho, ngay_nh, ngay_de_nghi_nh, ngay_hua_nh, ngay_duyet, so_dh, so_phieu_yc, stt_rec_yc,
                  ma_dvcs_ban, dien_giai, ghi_chu_noi_dia, ma_bang_gia, pt_thue_gt, pt_thue_nk, pt_ck_hd,
                  representative, ng_dai_dien, account_no, so_tk, transportation, van_chuyen,
                  partial_shipment, giao_hang_tung_phan, port_of_loading, cang_xep_hang,
                  port_of_destination, cang_dich, dk_tt, phuong_thuc_thanh_toan,
                  user_id0, user_duyet, date0, time0) VALUES
    ('PO1000000001', 'PO1', 'CTY', 1, '2', 'AP260001', '2026-03-02', '2026-03-02',
     'NCC01', 'Công ty CP Thép An Phú', 'Nguyễn Văn An', '12 Xa lộ Hà Nội, TP Thủ Đức, TP Hồ Chí Minh', '028 3896 1234',
     'NCC01', 'Nguyễn Văn An', '12 Xa lộ Hà Nội, TP Thủ Đức, TP Hồ Chí Minh', '0301112223', 'Thủ kho Lê Văn Tư', '25 Đường số 7, KCN Tân Bình',
     'NV01', 'VT', 'VND', 1, '30N', '2026-04-01', '2026-03-12', 2, 'CK', '331',
     'K1', '2026-03-16', '2026-03-16', '2026-03-16', '2026-03-03', 'AP260001', 'YC260001', 'PR1000000001',
     NULL, 'Mua ống thép và bu lông theo YC260001', 'Hàng giao đúng quy cách, chất lượng và thời hạn ghi trên đơn hàng.', '01', 10, 0, 0,
     'Tran Thi An - Director', 'Bà Trần Thị An - Giám đốc', '1234567890123', '1234567890123', 'By truck', 'ĐƯỜNG BỘ',
     'Allowed', 'CHO PHÉP', '', '', '', '', 'Bank transfer within 30 days', 'Chuyển khoản trong 30 ngày',
     1, 1, '2026-03-02 09:15', '2026-03-02 09:15'),
    ('PO1000000002', 'PO1', 'CTY', 1, '1', 'SM260001', '2026-04-15', '2026-04-15',
     'NCC02', 'Công ty TNHH Nhôm Sao Mai', 'Trần Thị Mai', '45 Quốc lộ 13, TP Thuận An, Bình Dương', '0274 375 6789',
     'NCC02', 'Trần Thị Mai', '45 Quốc lộ 13, TP Thuận An, Bình Dương', '3701234567', '', '',
     'NV02', 'VT', 'VND', 1, '15N', '2026-04-30', NULL, 0, 'CK', '331',
     'K1', '2026-04-29', '2026-04-29', NULL, NULL, 'SM260001', 'YC260002', 'PR1000000002',
     NULL, 'Mua tấm nhôm theo YC260002', NULL, '01', 10, 0, 0,
     NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL,
     2, NULL, '2026-04-15 14:00', '2026-04-15 14:00'),
    ('PO1000000003', 'PO1', 'CTY', 2, '2', 'OB260001', '2026-05-20', '2026-05-20',
     'NCC03', 'Orion Bearings Co., Ltd.', 'Mr. Kenji Sato', '3-2-1 Minato, Osaka, Japan', '+81 6 1234 5678',
     'NCC03', 'Mr. Kenji Sato', '3-2-1 Minato, Osaka, Japan', 'JP-5566778899', '', '',
     'NV01', 'VT', 'USD', 25400, 'TT', '2026-05-20', NULL, 0, 'LC', '331',
     'K1', '2026-07-06', '2026-07-06', '2026-07-06', '2026-05-21', 'OB260001', NULL, NULL,
     NULL, 'Nhập khẩu vòng bi 6205', NULL, '01', 10, 5, 0,
     'Tran Thi An - Director', 'Bà Trần Thị An - Giám đốc', '1234567890123', '1234567890123', 'By Sea', 'ĐƯỜNG BIỂN',
     'Not Allowed', 'KHÔNG CHO PHÉP', 'Osaka', 'Osaka', 'Ho Chi Minh City', 'TP Hồ Chí Minh', 'L/C at sight', 'L/C trả ngay',
     1, 1, '2026-05-20 10:30', '2026-05-20 10:30'),
    ('PO1000000004', 'PO1', 'CTY', 1, '0', 'BM260001', '2026-06-10', '2026-06-10',
     'NCC04', 'Công ty TNHH Hóa chất Bình Minh', 'Lê Văn Minh', '7 Lê Văn Việt, TP Thủ Đức, TP Hồ Chí Minh', '028 3730 4455',
     'NCC04', 'Lê Văn Minh', '7 Lê Văn Việt, TP Thủ Đức, TP Hồ Chí Minh', '0304445556', '', '',
     'NV02', 'VT', 'VND', 1, '30N', '2026-07-10', '2026-06-20', 2, 'CK', '331',
     'K2', '2026-06-22', '2026-06-22', NULL, NULL, 'BM260001', 'YC260003', 'PR1000000003',
     NULL, 'Sơn và dầu bảo trì (nháp)', NULL, '01', 10, 0, 0,
     NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL,
     2, NULL, '2026-06-10 08:45', '2026-06-10 08:45'),
    ('PO1000000005', 'PO1', 'CTY', 1, '2', 'AP260002', '2026-09-01', '2026-09-01',
     'NCC01', 'Công ty CP Thép An Phú', 'Nguyễn Văn An', '12 Xa lộ Hà Nội, TP Thủ Đức, TP Hồ Chí Minh', '028 3896 1234',
     'NCC01', 'Nguyễn Văn An', '12 Xa lộ Hà Nội, TP Thủ Đức, TP Hồ Chí Minh', '0301112223', '', '',
     'NV01', 'SX', 'VND', 1, '30N', '2026-10-01', '2026-09-11', 2, 'CK', '331',
     'K1', '2026-09-14', '2026-09-14', '2026-09-14', '2026-09-02', 'AP260002', NULL, NULL,
     NULL, 'Bổ sung ống thép', NULL, '01', 10, 0, 2,
     NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL,
     1, 1, '2026-09-01 11:20', '2026-09-01 11:20'),
    ('PO1000000006', 'PO1', 'CN1', 1, '2', 'BM260002', '2026-07-08', '2026-07-08',
     'NCC04', 'Công ty TNHH Hóa chất Bình Minh', 'Lê Văn Minh', '7 Lê Văn Việt, TP Thủ Đức, TP Hồ Chí Minh', '028 3730 4455',
     'NCC04', 'Lê Văn Minh', '7 Lê Văn Việt, TP Thủ Đức, TP Hồ Chí Minh', '0304445556', '', '',
     NULL, 'SX', 'VND', 1, '30N', '2026-08-07', '2026-07-18', 2, 'CK', '331',
     'K3', '2026-07-20', '2026-07-20', NULL, '2026-07-09', 'BM260002', 'YC260004', 'PR1000000004',
     NULL, 'Dầu thủy lực cho chi nhánh', NULL, '01', 10, 0, 0,
     NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL,
     1, 1, '2026-07-08 16:05', '2026-07-08 16:05');

INSERT INTO ct94 (stt_rec, ln, ngay_ct, ma_vt, dvt, he_so, ma_kho, tk_vt, so_luong, sl_duyet, app_yn_i,
                  gia_mua_nt, ma_ck, pt_ck, ma_thue, thue_suat, tk_thue, ma_thue_nk, thue_suat_nk, tk_thue_nk,
                  stt_rec_pr0, ln_pr0, so_ct_pr0, ngay_nh, ngay_de_nghi_nh, ngay_hua_nh,
                  mss, xcolor, qc_yn, ma_vv, dien_giai, so_luong_da_nhap) VALUES
    ('PO1000000001', 1, '2026-03-02', 'VT001', 'KG',  1,   'K1', '1521', 1000, 1000, 1, 18000,   'CK00', 0, 'V10', 10, '1331', NULL,   0, NULL,
     'PR1000000001', 1, 'YC260001', '2026-03-16', '2026-03-16', '2026-03-16', 'OT60', 'Đen', 1, 'HD26-001', 'Ống thép khung máy', 0),
    ('PO1000000001', 2, '2026-03-02', 'VT003', 'HOP', 100, 'K1', '1522', 20,   20,   1, 50000,   'CK00', 0, 'V10', 10, '1331', NULL,   0, NULL,
     'PR1000000001', 2, 'YC260001', '2026-03-16', '2026-03-16', '2026-03-16', 'BL10', 'Trắng', 0, 'HD26-001', 'Bu lông lắp khung', 0),
    ('PO1000000002', 1, '2026-04-15', 'VT002', 'CAI', 1,   'K1', '1521', 10,   10,   1, 1250000, 'CK00', 0, 'V10', 10, '1331', NULL,   0, NULL,
     'PR1000000002', 1, 'YC260002', '2026-04-29', '2026-04-29', NULL, 'AL2', 'Bạc', 0, NULL, 'Tấm nhôm', 0),
    ('PO1000000003', 1, '2026-05-20', 'VT005', 'CAI', 1,   'K1', '1522', 200,  200,  1, 2.30,    'CK00', 0, 'V10', 10, '1331', 'NK05', 5, '3333',
     NULL, NULL, NULL, '2026-07-06', '2026-07-06', '2026-07-06', 'VB6205', '', 1, 'HD26-002', 'Vòng bi 6205', 0),
    ('PO1000000004', 1, '2026-06-10', 'VT004', 'KG',  1,   'K2', '1522', 30,   30,   0, 85000,   'CK00', 0, 'V05', 5,  '1331', NULL,   0, NULL,
     'PR1000000003', 1, 'YC260003', '2026-06-22', '2026-06-22', NULL, 'SCG', 'Đỏ', 0, NULL, 'Sơn chống gỉ', 0),
    ('PO1000000004', 2, '2026-06-10', 'VT006', 'KG',  1,   'K1', '1522', 50,   50,   0, 62000,   'CK00', 0, 'V10', 10, '1331', NULL,   0, NULL,
     'PR1000000003', 2, 'YC260003', '2026-06-22', '2026-06-22', NULL, 'DTL46', '', 0, NULL, 'Dầu thủy lực', 0),
    ('PO1000000005', 1, '2026-09-01', 'VT001', 'KG',  1,   'K1', '1521', 200,  200,  1, 18500,   'CK02', 2, 'V10', 10, '1331', NULL,   0, NULL,
     NULL, NULL, NULL, '2026-09-14', '2026-09-14', '2026-09-14', 'OT60', 'Đen', 1, NULL, 'Ống thép bổ sung', 0),
    ('PO1000000006', 1, '2026-07-08', 'VT006', 'KG',  1,   'K3', '1522', 100,  100,  1, 60000,   'CK00', 0, 'V10', 10, '1331', NULL,   0, NULL,
     'PR1000000004', 1, 'YC260004', '2026-07-20', '2026-07-20', NULL, 'DTL46', '', 0, NULL, 'Dầu thủy lực', 0);

INSERT INTO ctcp30 (stt_rec, ln, ma_cp, tien_cp, tien_cp_nt) VALUES
    ('PO1000000001', 1, 'VC', 500000, 500000),
    ('PO1000000003', 1, 'VC', 3810000, 150),
    ('PO1000000003', 2, 'BH', 1270000, 50);

INSERT INTO ctck30 (stt_rec, ln, ma_ck, ma_loai_ck, ten_loai_ck, loai_ck, loai_ck2, loai_ck3, tk_no, tk_co, pt_ck) VALUES
    ('PO1000000001', 1, '', 'CKTM', 'Chiết khấu thương mại', 1, 0, 2, '331', '1521', 2);

INSERT INTO ctkhnh (stt_rec, ln, ln_item, ma_ct, ma_gd, so_ct, ngay_ct, ma_vt, so_luong, weight,
                    ngay_de_nghi_nh, ngay_hua_nh, dau_tuan, ghi_chu) VALUES
    ('PO1000000001', 1, 1, 'PO1', 1, 'AP260001', '2026-03-02', 'VT001', 600, 600, '2026-03-16', '2026-03-16', 'T12', 'Đợt 1'),
    ('PO1000000001', 2, 1, 'PO1', 1, 'AP260001', '2026-03-02', 'VT001', 400, 400, '2026-04-06', '2026-04-06', 'T15', 'Đợt 2'),
    ('PO1000000001', 3, 2, 'PO1', 1, 'AP260001', '2026-03-02', 'VT003', 20,  100, '2026-03-16', '2026-03-16', 'T12', ''),
    ('PO1000000003', 1, 1, 'PO1', 2, 'OB260001', '2026-05-20', 'VT005', 120, 15.6, '2026-07-06', '2026-07-06', 'T28', 'Lô 1'),
    ('PO1000000003', 2, 1, 'PO1', 2, 'OB260001', '2026-05-20', 'VT005', 80,  10.4, '2026-08-03', '2026-08-03', 'T32', 'Lô 2'),
    ('PO1000000005', 1, 1, 'PO1', 1, 'AP260002', '2026-09-01', 'VT001', 200, 200, '2026-09-14', '2026-09-14', 'T38', '');

-- Contract payment stages of PO1000000001 (so_hd = ct94.ma_vv)
INSERT INTO cttdhd (stt_rec, ln, ma_kh, so_hd, ma_dot_tt, ten_dot_tt, tl_tt, tien_tt, tien_tt_nt, tinh_trang) VALUES
    ('PO1000000001', 1, 'NCC01', 'HD26-001', 'D1', 'Tạm ứng',                  30, 0, 0, '3'),
    ('PO1000000001', 2, 'NCC01', 'HD26-001', 'D2', 'Thanh toán khi giao hàng', 70, 0, 0, '1');

-- Goods receipt referring to PO1000000001 (locks it for edit / delete)
INSERT INTO ph77 (stt_rec, ma_ct, ma_dvcs, so_ct, ngay_ct, ma_kh, status) VALUES
    ('PN1000000001', 'PN1', 'CTY', 'PN260001', '2026-03-20', 'NCC01', '1');
INSERT INTO ct77 (stt_rec, ln, so_ct, ma_vt, dvt, ma_kho, so_luong, stt_rec_dh, stt_rec_po1, ln_po1) VALUES
    ('PN1000000001', 1, 'PN260001', 'VT001', 'KG', 'K1', 600, 'PO1000000001', 'PO1000000001', 1);

------------------------------------------------------------------------------------------------
-- Derived amounts of the sample orders (same rules as the form with loai_gia, cach_tinh_thue,
-- cach_tinh_ck and cach_tinh_gv = 0): line amounts, charge allocation, discounts, totals.
------------------------------------------------------------------------------------------------
DO $$
DECLARE
    r      record;
    l      record;
    v_col  text;
    v_base text;
    v_tot  numeric;
    v_tot_nt numeric;
    v_rn   integer;
    v_last integer;
    v_done numeric;
    v_done_nt numeric;
BEGIN
    -- purchase amounts and discounts (home currency rounds to 0, foreign to 2 decimals)
    UPDATE ct94 d SET
        gia_mua     = CASE WHEN h.ma_nt = 'VND' THEN d.gia_mua_nt ELSE round(d.gia_mua_nt * h.ty_gia, 0) END,
        tien_mua_nt = round(d.so_luong * d.gia_mua_nt, CASE WHEN h.ma_nt = 'VND' THEN 0 ELSE 2 END)
      FROM ph94 h WHERE h.stt_rec = d.stt_rec;
    UPDATE ct94 d SET
        tien_mua = CASE WHEN h.ma_nt = 'VND' THEN d.tien_mua_nt ELSE round(d.tien_mua_nt * h.ty_gia, 0) END
      FROM ph94 h WHERE h.stt_rec = d.stt_rec;
    UPDATE ct94 d SET
        ck_nt = round(d.pt_ck * d.tien_mua_nt / 100, CASE WHEN h.ma_nt = 'VND' THEN 0 ELSE 2 END),
        ck    = round(d.pt_ck * d.tien_mua / 100, 0),
        tien_nt0 = d.tien_mua_nt,
        tien0    = d.tien_mua,
        gia_nt0  = round(d.tien_mua_nt / d.so_luong, 2)
      FROM ph94 h WHERE h.stt_rec = d.stt_rec;
    UPDATE ct94 d SET
        gia0  = CASE WHEN h.ma_nt = 'VND' THEN d.gia_nt0 ELSE round(d.gia_nt0 * h.ty_gia, 0) END,
        nk_nt = round(d.tien_nt0 * d.thue_suat_nk / 100, CASE WHEN h.ma_nt = 'VND' THEN 0 ELSE 2 END)
      FROM ph94 h WHERE h.stt_rec = d.stt_rec;
    UPDATE ct94 d SET
        nk      = CASE WHEN h.ma_nt = 'VND' THEN d.nk_nt ELSE round(d.nk_nt * h.ty_gia, 0) END,
        thue_nt = round((d.tien_nt0 + d.nk_nt) * d.thue_suat / 100, CASE WHEN h.ma_nt = 'VND' THEN 0 ELSE 2 END)
      FROM ph94 h WHERE h.stt_rec = d.stt_rec;
    UPDATE ct94 d SET
        thue = CASE WHEN h.ma_nt = 'VND' THEN d.thue_nt ELSE round(d.thue_nt * h.ty_gia, 0) END
      FROM ph94 h WHERE h.stt_rec = d.stt_rec;

    -- charge allocation: loai_cp 1/2/3 -> cp_vc/cp_bh/cp_khac; loai_pb 1 quantity, 2 weight,
    -- 3 volume (x quantity x he_so), 4 value; the rounding rest goes to the last line
    FOR r IN SELECT c.*, p.loai_cp, p.loai_pb, h.ma_nt
               FROM ctcp30 c JOIN dmcp p ON p.ma_loai = c.ma_cp JOIN ph94 h ON h.stt_rec = c.stt_rec
              ORDER BY c.stt_rec, c.ln LOOP
        v_col  := CASE r.loai_cp WHEN '1' THEN 'cp_vc' WHEN '2' THEN 'cp_bh' ELSE 'cp_khac' END;
        v_base := CASE r.loai_pb WHEN '1' THEN 'd.so_luong'
                                 WHEN '2' THEN 'v.weight * d.so_luong * d.he_so'
                                 WHEN '3' THEN 'v.volume * d.so_luong * d.he_so'
                                 ELSE 'd.tien_nt0' END;
        v_rn := CASE WHEN r.ma_nt = 'VND' THEN 0 ELSE 2 END;
        EXECUTE format('SELECT SUM(%s), max(d.ln) FROM ct94 d LEFT JOIN dmvt v ON v.ma_vt = d.ma_vt WHERE d.stt_rec = $1', v_base)
           INTO v_tot, v_last USING r.stt_rec;
        CONTINUE WHEN COALESCE(v_tot, 0) = 0;
        v_done := 0; v_done_nt := 0;
        FOR l IN EXECUTE format('SELECT d.ln, (%s) AS b FROM ct94 d LEFT JOIN dmvt v ON v.ma_vt = d.ma_vt'
                                ' WHERE d.stt_rec = $1 ORDER BY d.ln', v_base) USING r.stt_rec LOOP
            IF l.ln = v_last THEN
                EXECUTE format('UPDATE ct94 SET %1$I = %1$I + $1, %2$I = %2$I + $2 WHERE stt_rec = $3 AND ln = $4',
                               v_col, v_col || '_nt')
                  USING r.tien_cp - v_done, r.tien_cp_nt - v_done_nt, r.stt_rec, l.ln;
            ELSE
                EXECUTE format('UPDATE ct94 SET %1$I = %1$I + $1, %2$I = %2$I + $2 WHERE stt_rec = $3 AND ln = $4',
                               v_col, v_col || '_nt')
                  USING round(r.tien_cp * l.b / v_tot, 0), round(r.tien_cp_nt * l.b / v_tot, v_rn), r.stt_rec, l.ln;
                v_done    := v_done + round(r.tien_cp * l.b / v_tot, 0);
                v_done_nt := v_done_nt + round(r.tien_cp_nt * l.b / v_tot, v_rn);
            END IF;
        END LOOP;
    END LOOP;
    UPDATE ct94 SET cp = cp_vc + cp_bh + cp_khac, cp_nt = cp_vc_nt + cp_bh_nt + cp_khac_nt;

    -- landed cost
    UPDATE ct94 d SET
        tien_nt = d.tien_nt0 + d.nk_nt + d.cp_nt,
        tien    = d.tien0 + d.nk + d.cp
      FROM ph94 h WHERE h.stt_rec = d.stt_rec;
    UPDATE ct94 d SET
        gia_nt = round(d.tien_nt / d.so_luong, CASE WHEN h.ma_nt = 'VND' THEN 0 ELSE 2 END),
        gia    = round(d.tien / d.so_luong, 0)
      FROM ph94 h WHERE h.stt_rec = d.stt_rec;

    -- discount rows: percent of the goods amount, spread over the lines by tien_mua
    UPDATE ctck30 k SET
        tien_ck_nt = round(t.t_nt0 * k.pt_ck / 100, CASE WHEN h.ma_nt = 'VND' THEN 0 ELSE 2 END)
      FROM ph94 h, (SELECT stt_rec, SUM(tien_nt0) AS t_nt0 FROM ct94 GROUP BY stt_rec) t
     WHERE h.stt_rec = k.stt_rec AND t.stt_rec = k.stt_rec;
    UPDATE ctck30 k SET
        tien_ck = CASE WHEN h.ma_nt = 'VND' THEN k.tien_ck_nt ELSE round(k.tien_ck_nt * h.ty_gia, 0) END
      FROM ph94 h WHERE h.stt_rec = k.stt_rec;
    UPDATE ct94 d SET
        ck2    = round(x.ck2 * d.tien_mua / NULLIF(x.t_mua, 0), 0),
        ck_nt2 = round(x.ck_nt2 * d.tien_mua_nt / NULLIF(x.t_mua_nt, 0), CASE WHEN x.ma_nt = 'VND' THEN 0 ELSE 2 END),
        ck3    = round(x.ck3 * d.tien_mua / NULLIF(x.t_mua, 0), 0),
        ck_nt3 = round(x.ck_nt3 * d.tien_mua_nt / NULLIF(x.t_mua_nt, 0), CASE WHEN x.ma_nt = 'VND' THEN 0 ELSE 2 END)
      FROM (SELECT h.stt_rec, h.ma_nt,
                   (SELECT SUM(tien_mua) FROM ct94 WHERE stt_rec = h.stt_rec) AS t_mua,
                   (SELECT SUM(tien_mua_nt) FROM ct94 WHERE stt_rec = h.stt_rec) AS t_mua_nt,
                   COALESCE(SUM(k.tien_ck)    FILTER (WHERE k.loai_ck3 = 2 AND k.loai_ck <> 2), 0) AS ck2,
                   COALESCE(SUM(k.tien_ck_nt) FILTER (WHERE k.loai_ck3 = 2 AND k.loai_ck <> 2), 0) AS ck_nt2,
                   COALESCE(SUM(k.tien_ck)    FILTER (WHERE k.loai_ck3 = 3 AND k.loai_ck <> 2), 0) AS ck3,
                   COALESCE(SUM(k.tien_ck_nt) FILTER (WHERE k.loai_ck3 = 3 AND k.loai_ck <> 2), 0) AS ck_nt3
              FROM ph94 h JOIN ctck30 k ON k.stt_rec = h.stt_rec
             GROUP BY h.stt_rec, h.ma_nt) x
     WHERE x.stt_rec = d.stt_rec;

    -- header totals (UpdateTotal)
    UPDATE ph94 h SET
        t_so_luong    = t.so_luong,
        t_tien_mua    = t.tien_mua,    t_tien_mua_nt = t.tien_mua_nt,
        t_tien0       = t.tien0,       t_tien_nt0    = t.tien_nt0,
        t_cp          = t.cp,          t_cp_nt       = t.cp_nt,
        t_nk          = t.nk,          t_nk_nt       = t.nk_nt,
        t_tien        = t.tien,        t_tien_nt     = t.tien_nt,
        t_thue        = t.thue,        t_thue_nt     = t.thue_nt,
        t_ck          = t.ck    + COALESCE((SELECT SUM(tien_ck)    FROM ctck30 k WHERE k.stt_rec = h.stt_rec AND k.loai_ck IN (1, 3)), 0),
        t_ck_nt       = t.ck_nt + COALESCE((SELECT SUM(tien_ck_nt) FROM ctck30 k WHERE k.stt_rec = h.stt_rec AND k.loai_ck IN (1, 3)), 0)
      FROM (SELECT stt_rec, SUM(so_luong) so_luong, SUM(tien_mua) tien_mua, SUM(tien_mua_nt) tien_mua_nt,
                   SUM(tien0) tien0, SUM(tien_nt0) tien_nt0, SUM(cp) cp, SUM(cp_nt) cp_nt,
                   SUM(nk) nk, SUM(nk_nt) nk_nt, SUM(tien) tien, SUM(tien_nt) tien_nt,
                   SUM(thue) thue, SUM(thue_nt) thue_nt, SUM(ck) ck, SUM(ck_nt) ck_nt
              FROM ct94 GROUP BY stt_rec) t
     WHERE t.stt_rec = h.stt_rec;
    UPDATE ph94 SET
        t_tt    = t_tien_mua + t_cp + t_thue - t_ck,
        t_tt_nt = t_tien_mua_nt + t_cp_nt + t_thue_nt - t_ck_nt;

    -- payment stages of PO1000000001: percent of the order's t_tien_nt
    UPDATE cttdhd c SET tien_tt_nt = round(h.t_tien_nt * c.tl_tt / 100, 0),
                        tien_tt    = round(h.t_tien_nt * c.tl_tt / 100, 0)
      FROM ph94 h WHERE h.stt_rec = c.stt_rec;
END
$$;

-- Delivery week yyww of every schedule row (as the form builds it from table date)
UPDATE ctkhnh k SET tuan_gh =
       (SELECT right(period_name, 2) FROM date WHERE k.ngay_de_nghi_nh BETWEEN period_start AND period_end AND period_type = 'Y')
    || (SELECT right('00' || period_name, 2) FROM date WHERE k.ngay_de_nghi_nh BETWEEN period_start AND period_end AND period_type = 'W');

------------------------------------------------------------------------------------------------
-- Number registers and the last number of PO1
------------------------------------------------------------------------------------------------
INSERT INTO dmso_cham (prefix, so_cuoi) VALUES
    ('AP26', 2), ('SM26', 1), ('OB26', 1), ('BM26', 2);

UPDATE dmct SET so_ct = (SELECT max(so_ct) FROM ph94 WHERE ma_ct = 'PO1') WHERE ma_ct = 'PO1';

------------------------------------------------------------------------------------------------
-- Post every sample order: ct91.sl_dat and ph91.status follow from the orders
------------------------------------------------------------------------------------------------
DO $$ BEGIN PERFORM postpo(stt_rec) FROM ph94 ORDER BY stt_rec; END $$;
