-- Framework / system tables and their data (loaded after functions.sql).
-- The program reads them through its system connection (same database here):
-- options, messages, dmct, users and rights, grid layouts, lookups, menus, report templates,
-- and the data of dmmagd, dmttct, dmhdct, sysrpoptions (tables created in schema.sql).

SET client_min_messages = warning;

------------------------------------------------------------------------------------------------
-- options: name -> value (Options.Str / Options.Int)
------------------------------------------------------------------------------------------------
CREATE TABLE options (
    name varchar(40) PRIMARY KEY,
    val  varchar(255)
);

INSERT INTO options (name, val) VALUES
    ('M_MA_NT0',        'VND'),                 -- home currency
    ('M_ROUND_TIEN',    '0'),                   -- decimals of home-currency amounts
    ('M_ROUND_TIEN_NT', '2'),                   -- decimals of foreign-currency amounts
    ('M_ROUND_GIA',     '0'),                   -- decimals of home-currency prices
    ('M_ROUND_GIA_NT',  '2'),                   -- decimals of foreign-currency prices
    ('M_ROUND_SL',      '3'),                   -- decimals of quantities
    ('FORMAT_TIEN',     '### ### ### ###'),     -- .NET custom numeric formats
    ('FORMAT_TIEN_NT',  '### ### ### ###.00'),
    ('FORMAT_GIA',      '### ### ### ###'),
    ('FORMAT_GIA_NT',   '### ### ### ###.00'),
    ('FORMAT_SL',       '### ### ### ###.000'),
    ('FORMAT_HE_SO',    '### ##0.0000'),
    ('FORMAT_TY_GIA',   '### ### ### ###.00'),
    ('M_LAN',           'V'),                   -- interface language V / E
    ('m_process',       'Đang xử lý, xin chờ...'),
    ('M_SURE_POST',     'Không cập nhật được số lượng đã đặt của phiếu yêu cầu mua hàng. Chọn OK để dừng, Cancel để vẫn lưu đơn hàng.'),
    ('M_SURE_DELE',     'Có chắc chắn xóa đơn hàng này không?');

------------------------------------------------------------------------------------------------
-- messages: texts per system id and code, Vietnamese (text_v) and English (text_e).
-- sysid 'POTran': Message.Str(code) of the purchase-order form and the #L=nnn# tags of its
-- controls; sysid 'SYS': SysMessage.Str(code) and the #LSnnn# tags.
-- Codes whose text is a format string: 019 025 029 059 070 714 ({0} = currency code),
-- 401 404 ({0} day, {1} month, {2} year), 402 405 ({0} = order number), 403 ({0} = words),
-- SYS 035 ({0} = field name).
------------------------------------------------------------------------------------------------
CREATE TABLE messages (
    sysid  varchar(16) NOT NULL,
    code   varchar(8)  NOT NULL,
    text_v text,
    text_e text,
    PRIMARY KEY (sysid, code)
);

INSERT INTO messages (sysid, code, text_v, text_e) VALUES
    -- titles and field names
    ('POTran', '000', 'Đơn hàng mua', 'Purchase order'),
    ('POTran', '001', 'Đơn vị', 'Unit'),
    ('POTran', '002', 'Người giao dịch', 'Contact person'),
    ('POTran', '003', 'Nhà cung cấp', 'Supplier'),
    ('POTran', '005', 'Mã giao dịch', 'Transaction type'),
    ('POTran', '006', 'Số đơn hàng', 'Order no.'),
    ('POTran', '007', 'Ngày lập', 'Document date'),
    ('POTran', '008', 'Ngày đơn hàng', 'Order date'),
    ('POTran', '009', 'Ngoại tệ', 'Currency'),
    ('POTran', '010', 'Tổng số lượng', 'Total quantity'),
    ('POTran', '014', 'Chi tiết', 'General'),
    ('POTran', '016', 'Chi tiết', 'Items'),
    ('POTran', '017', 'Tiền thuế', 'Tax amount'),
    ('POTran', '018', 'Tiền ', 'Amount '),
    ('POTran', '019', 'Tiền {0} (chưa VAT)', 'Amount {0} (excl. VAT)'),
    ('POTran', '024', 'Giá ', 'Price '),
    ('POTran', '025', 'Giá {0} (chưa VAT)', 'Price {0} (excl. VAT)'),
    ('POTran', '026', 'Thuế GTGT', 'VAT'),
    ('POTran', '028', 'Tổng thanh toán', 'Total payable'),
    ('POTran', '029', 'Thuế GTGT {0}', 'VAT {0}'),
    ('POTran', '032', 'Địa chỉ', 'Address'),
    ('POTran', '040', 'Nhân viên mua hàng', 'Buyer'),
    ('POTran', '053', 'Thuế nhập khẩu', 'Import duty'),
    ('POTran', '059', 'Thuế NK {0}', 'Import duty {0}'),
    ('POTran', '060', 'Thuế NK', 'Import duty'),
    ('POTran', '062', 'Cập nhật ngày đề nghị nhận hàng cho tất cả các dòng?', 'Apply the requested receipt date to every line?'),
    ('POTran', '063', 'Cập nhật ngày hứa giao hàng cho tất cả các dòng?', 'Apply the promised delivery date to every line?'),
    ('POTran', '064', 'Đã có ngày hứa giao hàng, không sửa được ngày đề nghị nhận hàng!', 'A promised delivery date exists; the requested receipt date cannot be changed!'),
    ('POTran', '065', 'Cập nhật ngày nhận hàng cho tất cả các dòng?', 'Apply the receipt date to every line?'),
    ('POTran', '066', 'Cập nhật thời gian chờ hàng cho tất cả các dòng?', 'Apply the lead time to every line?'),
    ('POTran', '067', 'Chi phí', 'Charges'),
    ('POTran', '068', 'Bộ phận', 'Department'),
    ('POTran', '069', 'Chiết khấu', 'Discount'),
    ('POTran', '070', 'Chiết khấu {0}', 'Discount {0}'),
    ('POTran', '071', 'Số hợp đồng', 'Contract no.'),
    ('POTran', '073', 'Chức năng này chỉ dùng khi đang xem đơn hàng đã lưu!', 'This function is only available while viewing a saved order!'),
    ('POTran', '074', 'Tiến độ thực hiện hợp đồng', 'Contract progress'),
    ('POTran', '075', 'Ghi chú duyệt', 'Approval note'),
    ('POTran', '076', 'Lý do đóng', 'Reason for closing'),
    ('POTran', '077', 'Ghi chú', 'Notes'),
    ('POTran', '078', 'Payment terms', 'Payment terms'),
    ('POTran', '079', 'Ghi chú bên thứ ba', 'Third-party notes'),
    ('POTran', '080', 'Transportation', 'Transportation'),
    ('POTran', '081', 'Partial shipment', 'Partial shipment'),
    ('POTran', '082', 'Port of loading', 'Port of loading'),
    ('POTran', '083', 'Port of destination', 'Port of destination'),
    ('POTran', '084', 'Bank information', 'Bank information'),
    ('POTran', '085', 'Bank', 'Bank'),
    ('POTran', '086', 'Account No.', 'Account No.'),
    ('POTran', '087', 'Representative', 'Representative'),
    ('POTran', '088', 'Ghi chú nội địa', 'Domestic notes'),
    ('POTran', '089', 'Hàng giao đúng quy cách, chất lượng và thời hạn ghi trên đơn hàng.', 'Goods must be delivered to the specifications, quality and dates of this order.'),
    ('POTran', '090', 'Bảng giá', 'Price list'),
    ('POTran', '091', 'Ghi chú khác', 'Other notes'),
    -- search dialog
    ('POTran', '101', 'Số đơn hàng từ', 'Order no. from'),
    ('POTran', '102', 'Ngày từ', 'Date from'),
    ('POTran', '103', 'Tổng tiền từ', 'Amount from'),
    ('POTran', '114', 'Chỉ đơn hàng do tôi lập', 'Only my orders'),
    ('POTran', '115', 'Trạng thái', 'Status'),
    ('POTran', '116', 'Nhận', 'OK'),
    ('POTran', '117', 'Hủy', 'Cancel'),
    ('POTran', '118', 'Ngoại tệ', 'Currency'),
    ('POTran', '122', 'Điều kiện lọc', 'Filter'),
    ('POTran', '123', 'Kho', 'Warehouse'),
    ('POTran', '125', 'Mặt hàng', 'Item'),
    ('POTran', '126', 'Tiến độ thực hiện và thanh toán', 'Progress and payments'),
    -- Vietnamese contract texts
    ('POTran', '127', 'Vận chuyển', 'Transport (VN)'),
    ('POTran', '128', 'Giao hàng từng phần', 'Partial shipment (VN)'),
    ('POTran', '129', 'Cảng xếp hàng', 'Port of loading (VN)'),
    ('POTran', '130', 'Cảng đích', 'Port of destination (VN)'),
    ('POTran', '131', 'Phương thức thanh toán', 'Payment terms (VN)'),
    ('POTran', '132', 'Thông tin ngân hàng', 'Bank information (VN)'),
    ('POTran', '133', 'Ngân hàng', 'Bank (VN)'),
    ('POTran', '134', 'Số tài khoản', 'Account No. (VN)'),
    ('POTran', '135', 'Người đại diện', 'Representative (VN)'),
    ('POTran', '136', 'Ghi chú 1', 'Note 1'),
    -- charges
    ('POTran', '203', 'Sửa phân bổ chi phí (F3)', 'Edit charge allocation (F3)'),
    ('POTran', '204', 'Phân bổ chi phí (F9)', 'Allocate charges (F9)'),
    ('POTran', '205', 'Nhận', 'OK'),
    ('POTran', '206', 'Hủy', 'Cancel'),
    ('POTran', '207', 'Tổng chi phí phân bổ không khớp với tổng chi phí của đơn hàng!', 'The allocated charges do not add up to the order''s total charges!'),
    -- print
    ('POTran', '401', 'Ngày {0} tháng {1} năm {2}', 'Date {0}/{1}/{2}'),
    ('POTran', '402', 'Số: {0}', 'No.: {0}'),
    ('POTran', '403', 'Bằng chữ: {0} đồng', 'In words: {0}'),
    ('POTran', '404', 'Ngày {0} tháng {1} năm {2}', 'Date: {1}/{0}/{2}'),
    ('POTran', '405', 'Số: {0}', 'P.O. No.: {0}'),
    ('POTran', '406', 'Điều kiện thương mại', 'Trade terms'),
    -- manual order creation
    ('POTran', '603', 'Nhận', 'OK'),
    ('POTran', '604', 'Hủy', 'Cancel'),
    ('POTran', '605', 'Bên thứ ba (tiếng Việt)', 'Third party (VN)'),
    ('POTran', '606', 'Ghi chú khác (tiếng Việt)', 'Other notes (VN)'),
    -- invoice tab
    ('POTran', '701', 'Chi phí', 'Charges'),
    ('POTran', '702', 'Hóa đơn', 'Invoice'),
    ('POTran', '704', 'Người liên hệ', 'Contact'),
    ('POTran', '705', 'Địa chỉ', 'Address'),
    ('POTran', '706', 'Mã số thuế', 'Tax code'),
    ('POTran', '709', 'Ngày thanh toán', 'Due date'),
    ('POTran', '710', '% CK thanh toán sớm', 'Early payment discount %'),
    ('POTran', '711', 'Hạn CK thanh toán sớm', 'Early payment deadline'),
    ('POTran', '712', 'Hình thức thanh toán', 'Payment method'),
    ('POTran', '713', 'Chi phí', 'Charges'),
    ('POTran', '714', 'Chi phí {0}', 'Charges {0}'),
    ('POTran', '716', 'Điều khoản thanh toán', 'Payment terms'),
    -- delivery tab
    ('POTran', '800', 'Giao hàng', 'Delivery'),
    ('POTran', '801', 'Người nhận hàng', 'Receiver'),
    ('POTran', '802', 'Địa chỉ giao hàng', 'Delivery address'),
    ('POTran', '803', 'Kho nhận hàng', 'Receiving warehouse'),
    ('POTran', '804', 'Hình thức vận chuyển', 'Shipping method'),
    ('POTran', '805', 'Thời gian chờ hàng', 'Lead time'),
    ('POTran', '806', 'Ngày đề nghị nhận hàng', 'Requested receipt date'),
    ('POTran', '807', 'Ngày hứa giao hàng', 'Promised delivery date'),
    ('POTran', '808', 'Hạn thanh toán', 'Payment deadline'),
    ('POTran', '809', 'Đơn vị bán', 'Selling unit'),
    ('POTran', '810', 'Đánh giá NCC', 'Supplier rating'),
    ('POTran', '811', 'Đánh giá nhà cung cấp', 'Supplier evaluation'),
    ('POTran', '812', 'Thông tin giao hàng', 'Shipping information'),
    ('POTran', '900', 'Diễn giải', 'Description'),
    ('POTran', '901', 'Giá bao gồm thuế', 'Prices include VAT'),
    ('POTran', '902', 'Tính thuế sau chiết khấu', 'Tax after discount'),
    ('POTran', '903', 'Chiết khấu giảm trừ giá vốn', 'Discount reduces cost'),
    ('POTran', '904', 'Hiển thị các cột ẩn', 'Show hidden columns'),
    ('POTran', '905', 'Chiết khấu', 'Discounts'),
    ('POTran', '906', 'Tiền hàng', 'Goods amount'),
    ('POTran', '907', 'Số phiếu yêu cầu', 'Request no.'),
    ('POTran', '908', 'Thời hạn thanh toán', 'Payment period'),
    ('POTran', '909', 'Quận/Huyện', 'District'),
    ('POTran', '910', 'Giờ nhận hàng', 'Receiving time'),
    ('POTran', '911', 'Vận chuyển', 'Transport'),
    ('POTran', '912', 'Đề nghị điều xe vận chuyển', 'Request a truck'),
    ('POTran', '913', 'Loại xe', 'Vehicle type'),
    ('POTran', '914', 'Quãng đường', 'Distance'),
    ('POTran', '915', 'km', 'km'),
    ('POTran', '916', 'Điện thoại', 'Phone'),
    ('POTran', '917', 'Đơn vị', 'Unit'),
    ('POTran', '919', 'Ngày', 'Date'),
    ('POTran', '920', 'Số phiếu yêu cầu', 'Request no.'),
    ('POTran', '921', 'Nhận', 'OK'),
    ('POTran', '922', 'Kho', 'Warehouse'),
    ('POTran', '923', 'Nhóm vật tư 1', 'Item group 1'),
    ('POTran', '924', 'Nhóm vật tư 2', 'Item group 2'),
    ('POTran', '925', 'Nhóm vật tư 3', 'Item group 3'),
    ('POTran', '926', 'Nhà sản xuất', 'Manufacturer'),
    ('POTran', '927', 'Ngày', 'Date'),
    ('POTran', '928', 'Lọc', 'Filter'),
    ('POTran', '929', 'Thêm vào >>>', 'Add >>>'),
    ('POTran', '930', '<<< Xóa bỏ', '<<< Remove'),
    ('POTran', '931', 'Chi tiết', 'Details'),
    ('POTran', '932', 'Lịch giao hàng', 'Delivery schedule'),
    ('POTran', '988', 'Bên thứ ba', 'Third party'),
    ('POTran', 'I00', 'Lấy dữ liệu từ nhu cầu mua hàng', 'Take lines from purchase requirements'),
    ('POTran', 'I04', 'Nhận', 'OK'),
    ('POTran', 'I05', 'Hủy', 'Cancel'),
    ('POTran', 'M01', 'Số lượng giao vượt quá số lượng đặt hàng của dòng!', 'The scheduled quantity exceeds the ordered quantity of the line!'),
    ('POTran', 'M77', 'Đã có phiếu nhập hàng cho đơn hàng này, không xóa được!', 'A goods receipt refers to this order; it cannot be deleted!'),
    -- shared system messages
    ('SYS', '011', 'Trạng thái', 'Status'),
    ('SYS', '017', 'Không tìm thấy chứng từ nào thỏa mãn điều kiện lọc!', 'No voucher matches the filter!'),
    ('SYS', '033', 'Xử lý', 'Action'),
    ('SYS', '035', '{0} không được để trống!', '{0} is required!'),
    ('SYS', '122', 'Tìm kiếm chứng từ', 'Search vouchers');

------------------------------------------------------------------------------------------------
-- dmct: voucher codes (DmCt)
------------------------------------------------------------------------------------------------
CREATE TABLE dmct (
    ma_ct       varchar(8)  PRIMARY KEY,
    ten_ct      varchar(255),
    ten_ct2     varchar(255),
    so_ct       varchar(20),                 -- last number used
    m_ph        varchar(16) DEFAULT 'ph94',  -- header table
    m_ct        varchar(16) DEFAULT 'ct94',  -- lines table
    m_sl_ct0    integer     DEFAULT 30,      -- number of recent vouchers loaded at start (LIMIT)
    m_ngay_ct   integer     DEFAULT 1,       -- 1: voucher date editable
    tieu_de_ct  varchar(255),                -- print title (Vietnamese)
    tieu_de_ct2 varchar(255),                -- print title (English)
    so_lien     integer     DEFAULT 1,       -- copies
    ma_nt       varchar(3)  DEFAULT 'VND',   -- default currency
    prefix      varchar(8),                  -- prefix of new stt_rec values
    ph_order    varchar(80),                 -- default ORDER BY of the header (ph94 columns only)
    ct_order    varchar(80)                  -- default ORDER BY of the lines (stt_rec, ln)
);

------------------------------------------------------------------------------------------------
-- Users and rights (the sign-in stand-in takes the user named in voucher.ini)
------------------------------------------------------------------------------------------------
CREATE TABLE userinfo (
    user_id   integer     PRIMARY KEY,
    user_name varchar(32) NOT NULL UNIQUE,
    full_name varchar(255),
    ma_dvcs   varchar(8)  DEFAULT 'CTY',     -- default unit
    is_admin  smallint    DEFAULT 0
);

CREATE TABLE userrights (
    user_id integer     NOT NULL,
    sysid   varchar(16) NOT NULL,
    r_read  smallint    DEFAULT 0,           -- 1: sees every voucher of the unit, else own only
    r_edit  smallint    DEFAULT 0,
    PRIMARY KEY (user_id, sysid)
);

CREATE TABLE userunits (                     -- units a user may see (branch rights)
    user_id integer    NOT NULL,
    ma_dvcs varchar(8) NOT NULL,
    PRIMARY KEY (user_id, ma_dvcs)
);

INSERT INTO userinfo (user_id, user_name, full_name, ma_dvcs, is_admin) VALUES
    (1, 'admin', 'Quản trị hệ thống', 'CTY', 1),
    (2, 'user2', 'Nguyễn Văn Bình',   'CTY', 0);

INSERT INTO userrights (user_id, sysid, r_read, r_edit) VALUES
    (1, 'POTran', 1, 1),
    (2, 'POTran', 0, 1);

INSERT INTO userunits (user_id, ma_dvcs) VALUES
    (1, 'CTY'), (1, 'CN1'),
    (2, 'CTY');

------------------------------------------------------------------------------------------------
-- gridcols: column layouts of the grids.
--   ma_ct 'PO1': SetGridDefine(Ma_Ct, id, grid)  ids ct94 ctcp ctck ctkhnh2 ct94gh ctkhnh cttdhd
--   ma_ct '':    grid.SetGridDefine(id)          ids PVImportFromPO echarge POCreate POCreateCt1
--                ProcessData grid                 id  ctycmh
--   format: name of the FORMAT_<format> option ('SL', 'GIA', 'GIA_NT', 'TIEN', 'TIEN_NT') or ''
------------------------------------------------------------------------------------------------
CREATE TABLE gridcols (
    ma_ct      varchar(8)  NOT NULL,
    grid_id    varchar(32) NOT NULL,
    stt        integer     NOT NULL,
    col_name   varchar(40) NOT NULL,
    caption_v  varchar(80),
    caption_e  varchar(80),
    width      integer     DEFAULT 80,
    format     varchar(40) DEFAULT '',
    visible    smallint    DEFAULT 1,
    allow_edit smallint    DEFAULT 1,
    PRIMARY KEY (ma_ct, grid_id, col_name)
);

INSERT INTO gridcols (ma_ct, grid_id, stt, col_name, caption_v, caption_e, width, format, visible, allow_edit) VALUES
    -- order lines (ct94 + dmvt/dmdvt/dmkho relation columns)
    ('PO1', 'ct94',  1, 'ma_vt',        'Mã hàng',             'Item',                 90, '',        1, 1),
    ('PO1', 'ct94',  2, 'ten_vt',       'Tên hàng',            'Item name',           200, '',        1, 0),
    ('PO1', 'ct94',  3, 'dvt',          'ĐVT',                 'Unit',                 50, '',        1, 1),
    ('PO1', 'ct94',  4, 'ma_kho',       'Kho',                 'Warehouse',            60, '',        1, 1),
    ('PO1', 'ct94',  5, 'so_luong',     'Số lượng',            'Quantity',             80, 'SL',      1, 1),
    ('PO1', 'ct94',  6, 'sl_duyet',     'SL duyệt',            'Approved qty',         80, 'SL',      1, 0),
    ('PO1', 'ct94',  7, 'app_yn_i',     'Duyệt',               'Approved',             45, '',        1, 0),
    ('PO1', 'ct94',  8, 'gia_mua_nt',   'Giá mua',             'Price',                90, 'GIA_NT',  1, 1),
    ('PO1', 'ct94',  9, 'tien_mua_nt',  'Tiền mua',            'Amount',              100, 'TIEN_NT', 1, 1),
    ('PO1', 'ct94', 10, 'gia_mua',      'Giá mua VND',         'Price VND',            90, 'GIA',     1, 0),
    ('PO1', 'ct94', 11, 'tien_mua',     'Tiền mua VND',        'Amount VND',          100, 'TIEN',    1, 0),
    ('PO1', 'ct94', 12, 'ma_ck',        'Mã CK',               'Disc. code',           60, '',        1, 1),
    ('PO1', 'ct94', 13, 'pt_ck',        '% CK',                'Disc. %',              50, '',        1, 0),
    ('PO1', 'ct94', 14, 'ck_nt',        'Chiết khấu',          'Discount',             90, 'TIEN_NT', 1, 1),
    ('PO1', 'ct94', 15, 'ck',           'Chiết khấu VND',      'Discount VND',         90, 'TIEN',    1, 1),
    ('PO1', 'ct94', 16, 'gia_nt0',      'Giá (chưa VAT)',      'Net price',            90, 'GIA_NT',  1, 0),
    ('PO1', 'ct94', 17, 'tien_nt0',     'Tiền (chưa VAT)',     'Net amount',          100, 'TIEN_NT', 1, 0),
    ('PO1', 'ct94', 18, 'gia0',         'Giá VND (chưa VAT)',  'Net price VND',        90, 'GIA',     1, 0),
    ('PO1', 'ct94', 19, 'tien0',        'Tiền VND (chưa VAT)', 'Net amount VND',      100, 'TIEN',    1, 0),
    ('PO1', 'ct94', 20, 'ma_thue',      'Mã thuế',             'VAT code',             55, '',        1, 1),
    ('PO1', 'ct94', 21, 'thue_suat',    'Thuế suất',           'VAT %',                55, '',        1, 0),
    ('PO1', 'ct94', 22, 'thue_nt',      'Thuế GTGT',           'VAT',                  90, 'TIEN_NT', 1, 1),
    ('PO1', 'ct94', 23, 'thue',         'Thuế GTGT VND',       'VAT VND',              90, 'TIEN',    1, 1),
    ('PO1', 'ct94', 24, 'ma_thue_nk',   'Mã thuế NK',          'Duty code',            60, '',        1, 1),
    ('PO1', 'ct94', 25, 'thue_suat_nk', 'Thuế suất NK',        'Duty %',               60, '',        1, 1),
    ('PO1', 'ct94', 26, 'nk_nt',        'Thuế NK',             'Import duty',          90, 'TIEN_NT', 1, 1),
    ('PO1', 'ct94', 27, 'nk',           'Thuế NK VND',         'Import duty VND',      90, 'TIEN',    1, 1),
    ('PO1', 'ct94', 28, 'cp_nt',        'Chi phí',             'Charges',              90, 'TIEN_NT', 1, 0),
    ('PO1', 'ct94', 29, 'cp',           'Chi phí VND',         'Charges VND',          90, 'TIEN',    1, 0),
    ('PO1', 'ct94', 30, 'gia_nt',       'Giá vốn',             'Landed price',         90, 'GIA_NT',  1, 0),
    ('PO1', 'ct94', 31, 'tien_nt',      'Tiền vốn',            'Landed amount',       100, 'TIEN_NT', 1, 0),
    ('PO1', 'ct94', 32, 'gia',          'Giá vốn VND',         'Landed price VND',     90, 'GIA',     0, 0),
    ('PO1', 'ct94', 33, 'tien',         'Tiền vốn VND',        'Landed amount VND',   100, 'TIEN',    0, 0),
    ('PO1', 'ct94', 34, 'gia_cuoi',     'Giá mua lần cuối',    'Last price',           90, 'GIA_NT',  1, 0),
    ('PO1', 'ct94', 35, 'weight',       'Trọng lượng',         'Weight',               70, 'SL',      1, 0),
    ('PO1', 'ct94', 36, 'volume',       'Thể tích',            'Volume',               70, 'SL',      0, 0),
    ('PO1', 'ct94', 37, 'ngay_nh',      'Ngày nhận',           'Receipt date',         80, '',        1, 1),
    ('PO1', 'ct94', 38, 'ngay_de_nghi_nh', 'Ngày đề nghị nhận', 'Requested date',     80, '',        1, 1),
    ('PO1', 'ct94', 39, 'ngay_hua_nh',  'Ngày hứa giao',       'Promised date',        80, '',        1, 1),
    ('PO1', 'ct94', 40, 'so_ct_pr0',    'Số phiếu yêu cầu',    'Request no.',          90, '',        1, 0),
    ('PO1', 'ct94', 41, 'ma_vv',        'Hợp đồng',            'Contract',             80, '',        1, 1),
    ('PO1', 'ct94', 42, 'dien_giai',    'Diễn giải',           'Description',         150, '',        1, 1),
    -- charges (ctcp30 + dmcp.ten_cp)
    ('PO1', 'ctcp',  1, 'ma_cp',        'Mã chi phí',          'Charge',               80, '',        1, 1),
    ('PO1', 'ctcp',  2, 'ten_cp',       'Tên chi phí',         'Charge name',         200, '',        1, 0),
    ('PO1', 'ctcp',  3, 'tien_cp_nt',   'Tiền chi phí',        'Amount',              110, 'TIEN_NT', 1, 1),
    ('PO1', 'ctcp',  4, 'tien_cp',      'Tiền chi phí VND',    'Amount VND',          110, 'TIEN',    1, 1),
    -- discounts (ctck30)
    ('PO1', 'ctck',  1, 'ma_loai_ck',   'Loại chiết khấu',     'Discount type',        80, '',        1, 1),
    ('PO1', 'ctck',  2, 'ten_loai_ck',  'Tên loại chiết khấu', 'Discount type name',  200, '',        1, 0),
    ('PO1', 'ctck',  3, 'pt_ck',        '% chiết khấu',        'Discount %',           70, '',        1, 1),
    ('PO1', 'ctck',  4, 'tien_ck_nt',   'Tiền chiết khấu',     'Amount',              110, 'TIEN_NT', 1, 1),
    ('PO1', 'ctck',  5, 'tien_ck',      'Tiền chiết khấu VND', 'Amount VND',          110, 'TIEN',    1, 1),
    -- delivery schedule on the order form (Ctkhnh + dmvt.ten_vt; read only)
    ('PO1', 'ctkhnh2', 1, 'ma_vt',           'Mã hàng',           'Item',             90, '',   1, 0),
    ('PO1', 'ctkhnh2', 2, 'ten_vt',          'Tên hàng',          'Item name',       200, '',   1, 0),
    ('PO1', 'ctkhnh2', 3, 'so_luong',        'Số lượng',          'Quantity',         80, 'SL', 1, 0),
    ('PO1', 'ctkhnh2', 4, 'ngay_de_nghi_nh', 'Ngày đề nghị nhận', 'Requested date',   85, '',   1, 0),
    ('PO1', 'ctkhnh2', 5, 'ngay_hua_nh',     'Ngày hứa giao',     'Promised date',    85, '',   1, 0),
    ('PO1', 'ctkhnh2', 6, 'tuan_gh',         'Tuần giao',         'Week',             50, '',   1, 0),
    ('PO1', 'ctkhnh2', 7, 'ghi_chu',         'Ghi chú',           'Note',            150, '',   1, 0),
    ('PO1', 'ctkhnh2', 8, 'ln_item',         'Dòng',              'Line',             40, '',   0, 0),
    -- delivery schedule dialog: order lines (ct94 + dmvt columns) ...
    ('PO1', 'ct94gh', 1, 'ma_vt',    'Mã hàng',     'Item',          90, '',   1, 0),
    ('PO1', 'ct94gh', 2, 'ten_vt',   'Tên hàng',    'Item name',    200, '',   1, 0),
    ('PO1', 'ct94gh', 3, 'dvt',      'ĐVT',         'Unit',          50, '',   1, 0),
    ('PO1', 'ct94gh', 4, 'so_luong', 'Số lượng',    'Quantity',      80, 'SL', 1, 0),
    ('PO1', 'ct94gh', 5, 'weight',   'Trọng lượng', 'Weight',        70, 'SL', 1, 0),
    ('PO1', 'ct94gh', 6, 'ngay_nh',  'Ngày nhận',   'Receipt date',  80, '',   1, 0),
    ('PO1', 'ct94gh', 7, 'ln',       'Dòng',        'Line',          40, '',   0, 0),
    -- ... and their deliveries (ctkhnh)
    ('PO1', 'ctkhnh', 1, 'ma_vt',           'Mã hàng',           'Item',            90, '',   1, 0),
    ('PO1', 'ctkhnh', 2, 'so_luong',        'Số lượng',          'Quantity',        80, 'SL', 1, 1),
    ('PO1', 'ctkhnh', 3, 'weight',          'Trọng lượng',       'Weight',          70, 'SL', 1, 0),
    ('PO1', 'ctkhnh', 4, 'ngay_de_nghi_nh', 'Ngày đề nghị nhận', 'Requested date',  85, '',   1, 1),
    ('PO1', 'ctkhnh', 5, 'ngay_hua_nh',     'Ngày hứa giao',     'Promised date',   85, '',   1, 1),
    ('PO1', 'ctkhnh', 6, 'tuan_gh',         'Tuần giao',         'Week',            50, '',   1, 0),
    ('PO1', 'ctkhnh', 7, 'ghi_chu',         'Ghi chú',           'Note',           150, '',   1, 1),
    ('PO1', 'ctkhnh', 8, 'ln_item',         'Dòng',              'Line',            40, '',   0, 0),
    -- contract payment stages (cttdhd)
    ('PO1', 'cttdhd', 1, 'ma_dot_tt',  'Đợt thanh toán',     'Stage',          80, '',        1, 1),
    ('PO1', 'cttdhd', 2, 'ten_dot_tt', 'Tên đợt',            'Stage name',    180, '',        1, 0),
    ('PO1', 'cttdhd', 3, 'tl_tt',      'Tỷ lệ %',            'Percent',        60, '',        1, 1),
    ('PO1', 'cttdhd', 4, 'tien_tt_nt', 'Số tiền',            'Amount',        110, 'TIEN_NT', 1, 1),
    ('PO1', 'cttdhd', 5, 'tien_tt',    'Số tiền VND',        'Amount VND',    110, 'TIEN',    1, 1),
    ('PO1', 'cttdhd', 6, 'tinh_trang', 'Tình trạng',         'State',         120, '',        1, 1),
    -- purchase requirement list (Poctpo1.GetPurchRequiment)
    ('', 'PVImportFromPO',  1, 'tag',              'Chọn',          'Pick',            40, '',        1, 1),
    ('', 'PVImportFromPO',  2, 'ngay_ct',          'Ngày',          'Date',            80, '',        1, 0),
    ('', 'PVImportFromPO',  3, 'so_ct',            'Số phiếu',      'Request no.',     80, '',        1, 0),
    ('', 'PVImportFromPO',  4, 'ma_vt',            'Mã hàng',       'Item',            90, '',        1, 0),
    ('', 'PVImportFromPO',  5, 'ten_vt',           'Tên hàng',      'Item name',      180, '',        1, 0),
    ('', 'PVImportFromPO',  6, 'ten_vt2',          'Tên tiếng Anh', 'English name',   150, '',        1, 0),
    ('', 'PVImportFromPO',  7, 'dvt',              'ĐVT',           'Unit',            50, '',        1, 0),
    ('', 'PVImportFromPO',  8, 'ma_kho',           'Kho',           'Warehouse',       60, '',        1, 0),
    ('', 'PVImportFromPO',  9, 'so_luong',         'Số lượng',      'Quantity',        80, 'SL',      1, 0),
    ('', 'PVImportFromPO', 10, 'sl_duyet',         'SL duyệt',      'Approved qty',    80, 'SL',      1, 0),
    ('', 'PVImportFromPO', 11, 'so_luong_da_nhap', 'SL đã đặt',     'Ordered qty',     80, 'SL',      1, 0),
    ('', 'PVImportFromPO', 12, 'gia_nt',           'Giá',           'Price',           90, 'GIA_NT',  1, 0),
    ('', 'PVImportFromPO', 13, 'tien_nt',          'Tiền',          'Amount',         100, 'TIEN_NT', 1, 0),
    -- manual charge allocation (ct94 view; the *2 columns are backups added by the form)
    ('', 'echarge',  1, 'ma_vt',       'Mã hàng',        'Item',                90, '',        1, 0),
    ('', 'echarge',  2, 'ten_vt',      'Tên hàng',       'Item name',          200, '',        1, 0),
    ('', 'echarge',  3, 'so_luong',    'Số lượng',       'Quantity',            80, 'SL',      1, 0),
    ('', 'echarge',  4, 'weight',      'Trọng lượng',    'Weight',              70, 'SL',      1, 0),
    ('', 'echarge',  5, 'volume',      'Thể tích',       'Volume',              70, 'SL',      1, 0),
    ('', 'echarge',  6, 'tien',        'Tiền vốn VND',   'Landed amount VND',  100, 'TIEN',    1, 0),
    ('', 'echarge',  7, 'cp_vc_nt',    'CP vận chuyển',  'Freight',             90, 'TIEN_NT', 1, 1),
    ('', 'echarge',  8, 'cp_vc',       'CP vận chuyển VND', 'Freight VND',      90, 'TIEN',    1, 1),
    ('', 'echarge',  9, 'cp_bh_nt',    'CP bảo hiểm',    'Insurance',           90, 'TIEN_NT', 1, 1),
    ('', 'echarge', 10, 'cp_bh',       'CP bảo hiểm VND', 'Insurance VND',      90, 'TIEN',    1, 1),
    ('', 'echarge', 11, 'cp_khac_nt',  'CP khác',        'Other charges',       90, 'TIEN_NT', 1, 1),
    ('', 'echarge', 12, 'cp_khac',     'CP khác VND',    'Other charges VND',   90, 'TIEN',    1, 1),
    ('', 'echarge', 13, 'cp_vc_nt2',   'cp_vc_nt2',      'cp_vc_nt2',           60, 'TIEN_NT', 0, 0),
    ('', 'echarge', 14, 'cp_vc2',      'cp_vc2',         'cp_vc2',              60, 'TIEN',    0, 0),
    ('', 'echarge', 15, 'cp_bh_nt2',   'cp_bh_nt2',      'cp_bh_nt2',           60, 'TIEN_NT', 0, 0),
    ('', 'echarge', 16, 'cp_bh2',      'cp_bh2',         'cp_bh2',              60, 'TIEN',    0, 0),
    ('', 'echarge', 17, 'cp_khac_nt2', 'cp_khac_nt2',    'cp_khac_nt2',         60, 'TIEN_NT', 0, 0),
    ('', 'echarge', 18, 'cp_khac2',    'cp_khac2',       'cp_khac2',            60, 'TIEN',    0, 0),
    -- manual order creation: suggestions (pocreateview) ...
    ('', 'POCreate',  1, 'ma_kho',      'Kho',             'Warehouse',         60, '',     1, 0),
    ('', 'POCreate',  2, 'ma_vt',       'Mã hàng',         'Item',              90, '',     1, 0),
    ('', 'POCreate',  3, 'ten_vt',      'Tên hàng',        'Item name',        200, '',     1, 0),
    ('', 'POCreate',  4, 'dvt',         'ĐVT',             'Unit',              50, '',     1, 0),
    ('', 'POCreate',  5, 'ton_kho',     'Tồn kho',         'On hand',           80, 'SL',   1, 0),
    ('', 'POCreate',  6, 'sl_dang_dat', 'Đang đặt',        'On order',          80, 'SL',   1, 0),
    ('', 'POCreate',  7, 'ton_min',     'Tồn tối thiểu',   'Minimum',           80, 'SL',   1, 0),
    ('', 'POCreate',  8, 'ton_max',     'Tồn tối đa',      'Maximum',           80, 'SL',   1, 0),
    ('', 'POCreate',  9, 'sl_de_nghi',  'SL đề nghị',      'Suggested',         80, 'SL',   1, 0),
    ('', 'POCreate', 10, 'sl_dat_hang', 'SL đặt hàng',     'To order',          80, 'SL',   1, 1),
    ('', 'POCreate', 11, 'gia_mua',     'Giá mua',         'Price',             90, 'GIA',  1, 0),
    ('', 'POCreate', 12, 'tien_mua',    'Tiền mua',        'Amount',           100, 'TIEN', 1, 0),
    ('', 'POCreate', 13, 'gia_net',     'Giá net',         'Net price',         90, 'GIA',  1, 0),
    ('', 'POCreate', 14, 'tien_net',    'Tiền net',        'Net amount',       100, 'TIEN', 1, 0),
    ('', 'POCreate', 15, 'ma_kh',       'Nhà cung cấp',    'Supplier',          80, '',     1, 0),
    ('', 'POCreate', 16, 'ten_kh',      'Tên nhà cung cấp', 'Supplier name',   160, '',     1, 0),
    -- ... and the lines chosen (POCreate.GetStructCt1)
    ('', 'POCreateCt1', 1, 'tag',      'Chọn',     'Pick',         40, '',     1, 1),
    ('', 'POCreateCt1', 2, 'ma_kho',   'Kho',      'Warehouse',    60, '',     1, 0),
    ('', 'POCreateCt1', 3, 'ma_vt',    'Mã hàng',  'Item',         90, '',     1, 0),
    ('', 'POCreateCt1', 4, 'ten_vt',   'Tên hàng', 'Item name',   200, '',     1, 0),
    ('', 'POCreateCt1', 5, 'dvt',      'ĐVT',      'Unit',         50, '',     1, 0),
    ('', 'POCreateCt1', 6, 'so_luong', 'Số lượng', 'Quantity',     80, 'SL',   1, 1),
    ('', 'POCreateCt1', 7, 'gia_mua',  'Giá mua',  'Price',        90, 'GIA',  1, 1),
    ('', 'POCreateCt1', 8, 'tien_mua', 'Tiền mua', 'Amount',      100, 'TIEN', 1, 1),
    ('', 'POCreateCt1', 9, 'ma_kh',    'Nhà cung cấp', 'Supplier', 80, '',     0, 0),
    -- picker of approved purchase-request lines (ProcessData.GetDataFromPrevious, grid ctycmh):
    -- header list (tag, so_ct, ngay_ct, ma_bp, dien_giai) and line list (ct91 columns + ten_vt,
    -- ten_md and the remaining quantity so_luong)
    ('', 'ctycmh',  1, 'tag',         'Chọn',             'Pick',            40, '',        1, 1),
    ('', 'ctycmh',  2, 'so_ct',       'Số phiếu',         'Request no.',     80, '',        1, 0),
    ('', 'ctycmh',  3, 'ngay_ct',     'Ngày',             'Date',            80, '',        1, 0),
    ('', 'ctycmh',  4, 'ma_bp',       'Bộ phận',          'Department',      70, '',        1, 0),
    ('', 'ctycmh',  5, 'ma_vt',       'Mã hàng',          'Item',            90, '',        1, 0),
    ('', 'ctycmh',  6, 'ten_vt',      'Tên hàng',         'Item name',      180, '',        1, 0),
    ('', 'ctycmh',  7, 'dvt',         'ĐVT',              'Unit',            50, '',        1, 0),
    ('', 'ctycmh',  8, 'ma_kho',      'Kho',              'Warehouse',       60, '',        1, 0),
    ('', 'ctycmh',  9, 'sl_duyet',    'SL duyệt',         'Approved qty',    80, 'SL',      1, 0),
    ('', 'ctycmh', 10, 'so_luong',    'SL còn lại',       'Remaining qty',   80, 'SL',      1, 1),
    ('', 'ctycmh', 11, 'gia_nt',      'Giá',              'Price',           90, 'GIA_NT',  1, 0),
    ('', 'ctycmh', 12, 'ten_md',      'Mục đích',         'Purpose',        120, '',        1, 0),
    ('', 'ctycmh', 13, 'dien_giai',   'Diễn giải',        'Description',    150, '',        1, 0);

-- list of the orders a search found (voucherlib.View: SetGridDefine(Ma_Ct, dmct.m_ph, list))
INSERT INTO gridcols (ma_ct, grid_id, stt, col_name, caption_v, caption_e, width, format, visible, allow_edit) VALUES
    ('PO1', 'ph94', 1, 'so_ct',     'Số đơn hàng',  'Order no.',     90, '',        1, 0),
    ('PO1', 'ph94', 2, 'ngay_ct',   'Ngày',         'Date',          80, '',        1, 0),
    ('PO1', 'ph94', 3, 'ma_kh',     'Nhà cung cấp', 'Supplier',      80, '',        1, 0),
    ('PO1', 'ph94', 4, 'ten_kh',    'Tên',          'Name',         180, '',        1, 0),
    ('PO1', 'ph94', 5, 'ma_nt',     'Ngoại tệ',     'Currency',      60, '',        1, 0),
    ('PO1', 'ph94', 6, 't_tt_nt',   'Tổng tiền',    'Total',        100, 'TIEN_NT', 1, 0),
    ('PO1', 'ph94', 7, 'status',    'Trạng thái',   'Status',        60, '',        1, 0),
    ('PO1', 'ph94', 8, 'dien_giai', 'Diễn giải',    'Description',  200, '',        1, 0);

------------------------------------------------------------------------------------------------
-- lookups: LookUpLib ids -> table, key column, name columns (Vietnamese / English), fixed
-- filter (ANDed with the caller's filter) and order.
------------------------------------------------------------------------------------------------
CREATE TABLE lookups (
    list_id    varchar(32) PRIMARY KEY,
    table_name varchar(40) NOT NULL,
    key_col    varchar(40) NOT NULL,
    name_col   varchar(40),
    name_col2  varchar(40),
    filter     varchar(255) DEFAULT '',
    order_col  varchar(40)
);

INSERT INTO lookups (list_id, table_name, key_col, name_col, name_col2, filter, order_col) VALUES
    ('dmkh',     'dmkh',     'ma_kh',      'ten_kh',      'ten_kh2',      '',             'ma_kh'),
    ('dmvt',     'dmvt',     'ma_vt',      'ten_vt',      'ten_vt2',      '',             'ma_vt'),
    ('dmkho',    'dmkho',    'ma_kho',     'ten_kho',     'ten_kho2',     '',             'ma_kho'),
    ('dmkho2',   'dmkho',    'ma_kho',     'ten_kho',     'ten_kho2',     '',             'ma_dvcs, ma_kho'),
    ('dmqddvt',  'dmqddvt',  'dvt',        'he_so',       'he_so',        '',             'dvt'),
    ('dmmack',   'dmmack',   'ma_ck',      'ten_ck',      'ten_ck2',      '',             'ma_ck'),
    ('dmthue',   'dmthue',   'ma_thue',    'ten_thue',    'ten_thue2',    '',             'ma_thue'),
    ('dmthuenk', 'dmthuenk', 'ma_thue_nk', 'ten_thue_nk', 'ten_thue_nk2', '',             'ma_thue_nk'),
    ('dmloaick', 'dmloaick', 'ma_loai',    'ten_loai',    'ten_loai2',    '',             'ma_loai'),
    ('dmcp',     'dmcp',     'ma_loai',    'ten_cp',      'ten_cp2',      '',             'ma_loai'),
    ('dmbp',     'dmbp',     'ma_bp',      'ten_bp',      'ten_bp2',      '',             'ma_bp'),
    ('dmdvcs',   'dmdvcs',   'ma_dvcs',    'ten_dvcs',    'ten_dvcs2',    '',             'ma_dvcs'),
    ('dmgd',     'dmmagd',   'ma_gd',      'ten_gd',      'ten_gd2',      'status = ''1''', 'ma_gd'),
    ('dmhttt',   'dmhttt',   'ma_httt',    'ten_httt',    'ten_httt2',    '',             'ma_httt'),
    ('dmhuyen',  'dmhuyen',  'ma_huyen',   'ten_huyen',   'ten_huyen2',   'status = ''1''', 'ma_huyen'),
    ('dmtinh',   'dmtinh',   'ma_tinh',    'ten_tinh',    'ten_tinh2',    'status = ''1''', 'ma_tinh'),
    ('dmloaivc', 'dmloaivc', 'ma_loai',    'ten_loai',    'ten_loai2',    '',             'ma_loai'),
    ('dmtkkh',   'dmtkkh',   'tk_nh',      'ten_nh_kh',   'ten_tk_nh',    '',             'tk_nh'),
    ('dmdottt',  'dmdottt',  'ma_dot_tt',  'ten_dot_tt',  'ten_dot_tt2',  '',             'ma_dot_tt'),
    ('dmtt',     'dmtt',     'ma_tt',      'ten_tt',      'ten_tt2',      '',             'ma_tt'),
    ('dmnt',     'dmnt',     'ma_nt',      'ten_nt',      'ten_nt2',      '',             'ma_nt'),
    ('dmnsx',    'dmnsx',    'ma_nsx',     'ten_nsx',     'ten_nsx2',     '',             'ma_nsx'),
    ('dmnhvt',   'dmnhvt',   'ma_nh',      'ten_nh',      'ten_nh2',      '',             'loai_nh, ma_nh'),
    ('dmvv',     'dmvv',     'ma_vv',      'ten_vv',      'ten_vv2',      '',             'ma_vv');

------------------------------------------------------------------------------------------------
-- menus: extra menu of a system id; each item calls the public parameterless method of the
-- form named in method ('DataFilter' opens the filter dialog frmDataFilter).
------------------------------------------------------------------------------------------------
CREATE TABLE menus (
    sysid     varchar(16) NOT NULL,
    stt       integer     NOT NULL,
    caption_v varchar(80),
    caption_e varchar(80),
    method    varchar(60),
    PRIMARY KEY (sysid, stt)
);

INSERT INTO menus (sysid, stt, caption_v, caption_e, method) VALUES
    ('POTran', 1, 'Lấy hàng từ phiếu yêu cầu mua hàng',    'Take items from purchase requests',      'RetrieveItemsFromPR0'),
    ('POTran', 2, 'Lấy hàng từ nhu cầu mua hàng',          'Take items from purchase requirements',  'ExtractFromOtherVoucher'),
    ('POTran', 3, 'Tạo đơn hàng theo tồn kho',             'Create order from stock levels',         'CreateOrderMenual'),
    ('POTran', 4, 'Tiến độ thực hiện hợp đồng',            'Contract progress and payments',         'TrackingProcessesContract'),
    ('POTran', 5, 'Lịch giao hàng',                        'Delivery schedule',                      'UpdateLichGH'),
    ('POTran', 6, 'Tồn kho theo kỳ',                       'Item availability by period',            'ItemAvailabilityByPeriod'),
    ('POTran', 7, 'Tồn kho theo kho',                      'Item availability by warehouse',         'ItemAvailabilityByWarehouse'),
    ('POTran', 8, 'Tồn kho thực tế theo kho',              'Physical availability by warehouse',     'ItemPhysicalAvailabilityByWarehouse'),
    ('POTran', 9, 'Lọc dữ liệu',                           'Data filter',                            'frmDataFilter');

------------------------------------------------------------------------------------------------
-- reports: print templates of a system id (file = Rpts_Path + rep_file + '.rpt').
-- Print(): 009 English template, 010 Vietnamese template, others use the schedule table of
-- Prints_Total (003: sizes by diameter, 008: length*width*height, 004: prices hidden).
------------------------------------------------------------------------------------------------
CREATE TABLE reports (
    sysid    varchar(16) NOT NULL,
    rep_id   varchar(8)  NOT NULL,
    rep_file varchar(40),
    name_v   varchar(80),
    name_e   varchar(80),
    PRIMARY KEY (sysid, rep_id)
);

INSERT INTO reports (sysid, rep_id, rep_file, name_v, name_e) VALUES
    ('POTran', '003', 'poctpo1_003', 'Đơn hàng mua - kích thước theo đường kính', 'Purchase order - sizes by diameter'),
    ('POTran', '004', 'poctpo1_004', 'Đơn hàng mua - không in giá',               'Purchase order - without prices'),
    ('POTran', '008', 'poctpo1_008', 'Đơn hàng mua - kích thước dài x rộng x cao', 'Purchase order - length x width x height'),
    ('POTran', '009', 'poctpo1_009', 'Đơn hàng mua (mẫu tiếng Anh)',               'Purchase order (English)'),
    ('POTran', '010', 'poctpo1_010', 'Đơn hàng mua (mẫu tiếng Việt)',              'Purchase order (Vietnamese)');

-- reportvars: the standard variables of a system id's reports (reportlib.SetReportVars), the
-- captions above the signatures.
CREATE TABLE reportvars (
    sysid  varchar(16) NOT NULL,
    name   varchar(40) NOT NULL,
    text_v varchar(255),
    text_e varchar(255),
    PRIMARY KEY (sysid, name)
);

INSERT INTO reportvars (sysid, name, text_v, text_e) VALUES
    ('POTran', 'ky_ten1', 'Người lập phiếu', 'Prepared by'),
    ('POTran', 'ky_ten2', 'Người duyệt',     'Approved by'),
    ('POTran', 'ky_ten3', 'Giám đốc',        'Director');

------------------------------------------------------------------------------------------------
-- Voucher code PO1
------------------------------------------------------------------------------------------------
INSERT INTO dmct (ma_ct, ten_ct, ten_ct2, so_ct, m_ph, m_ct, m_sl_ct0, m_ngay_ct,
                  tieu_de_ct, tieu_de_ct2, so_lien, ma_nt, prefix, ph_order, ct_order) VALUES
    ('PO1', 'Đơn hàng mua', 'Purchase order', '', 'ph94', 'ct94', 30, 1,
     'ĐƠN ĐẶT HÀNG', 'PURCHASE ORDER', 2, 'VND', 'PO1', 'ngay_ct, so_ct, stt_rec', 'stt_rec, ln');

-- reqcols: the fields a voucher type requires before a save (voucherlib.CheckRowColEmpty), on
-- its header (table_name = the header table) or on every line (a line table); the caption
-- names the field in message SYS 035.
CREATE TABLE reqcols (
    ma_ct      varchar(8)  NOT NULL,
    table_name varchar(16) NOT NULL,
    col_name   varchar(40) NOT NULL,
    stt        integer     NOT NULL,
    caption_v  varchar(80),
    caption_e  varchar(80),
    PRIMARY KEY (ma_ct, table_name, col_name)
);

INSERT INTO reqcols (ma_ct, table_name, col_name, stt, caption_v, caption_e) VALUES
    ('PO1', 'ph94', 'ma_kh',  1, 'Nhà cung cấp', 'Supplier'),
    ('PO1', 'ct94', 'ma_vt',  2, 'Mã hàng',      'Item'),
    ('PO1', 'ct94', 'ma_kho', 3, 'Kho',          'Warehouse');

-- Transaction types: 1 domestic purchase, 2 import (with import duty), 3 purchase for another
-- unit (a selling unit ma_dvcs_ban different from the order's unit is required).
INSERT INTO dmmagd (ma_ct, ma_gd, ten_gd, ten_gd2, status) VALUES
    ('PO1', 1, 'Mua hàng trong nước',             'Domestic purchase',          '1'),
    ('PO1', 2, 'Mua hàng nhập khẩu',              'Import purchase',            '1'),
    ('PO1', 3, 'Mua hàng cho đơn vị bán khác',    'Purchase for another unit',  '1'),
    ('PR1', 1, 'Yêu cầu mua hàng',                'Purchase request',           '1');

-- Statuses. PO1: 0 draft (does not take purchase-request quantities), 1 awaiting approval,
-- 2 approved, 3 partly received, 4 fully received, 5 closed ('*' marks a deleted row and is
-- also the "all" entry of the search combo, so it is not listed).
-- PR1: 2 approved, 3 partly ordered, 4 fully ordered (set by postpo / updatestatus).
INSERT INTO dmttct (ma_ct, status, statusname, statusname2) VALUES
    ('PO1', '0', 'Lập chứng từ',     'Draft'),
    ('PO1', '1', 'Chờ duyệt',        'Awaiting approval'),
    ('PO1', '2', 'Đã duyệt',         'Approved'),
    ('PO1', '3', 'Nhận một phần',    'Partly received'),
    ('PO1', '4', 'Đã nhận đủ',       'Fully received'),
    ('PO1', '5', 'Đóng',             'Closed'),
    ('PR1', '0', 'Lập chứng từ',     'Draft'),
    ('PR1', '1', 'Chờ duyệt',        'Awaiting approval'),
    ('PR1', '2', 'Đã duyệt',         'Approved'),
    ('PR1', '3', 'Đặt hàng một phần', 'Partly ordered'),
    ('PR1', '4', 'Đã đặt hàng đủ',   'Fully ordered'),
    ('PR1', '5', 'Đóng',             'Closed');

-- Actions of the form's action combo (index 0 none, 1 unapprove all lines, 2 approve all).
INSERT INTO dmhdct (ma_ct, action, actionname, actionname2) VALUES
    ('PO1', '0', 'Không xử lý',             'No action'),
    ('PO1', '1', 'Bỏ duyệt tất cả các dòng', 'Unapprove all lines'),
    ('PO1', '2', 'Duyệt tất cả các dòng',    'Approve all lines');

-- States of contract payment stages (cttdhd.tinh_trang).
INSERT INTO sysrpoptions (form, form_id, form_name, form_name2) VALUES
    ('Cttdhd', '1', 'Chưa thanh toán',       'Not paid'),
    ('Cttdhd', '2', 'Thanh toán một phần',   'Partly paid'),
    ('Cttdhd', '3', 'Đã thanh toán',         'Paid');
