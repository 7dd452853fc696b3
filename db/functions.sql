-- Functions called by the purchase-order program (loaded after schema.sql).
--
--   inlist(value, list)            -> boolean   FoxPro-style membership test
--   updatestatus(13 text args)     -> integer   recomputes ordered quantities of source lines
--                                               and the status of their headers
--   postpo(stt_rec)                -> integer   posts an order against its purchase requests
--   getpoitemprice2(6 args)        -> rows      purchase price of an item for a supplier
--   pocreateview(11 args)          -> rows      what to order per warehouse and item
--   fnc_danhsotudong(prefix)       -> text      next order number for a prefix

SET client_min_messages = warning;

------------------------------------------------------------------------------------------------
-- inlist(value, 'a,b,c'): true when the trimmed value equals one of the trimmed elements of
-- the comma-separated list. NULL value or list gives false.
--   inlist(ma_dvcs, 'CTY,CN1')   (varchar / char columns: text overload)
--   inlist(status, '2')
--   inlist(ma_gd, '1,2')         (integer / numeric columns: numeric overload)
------------------------------------------------------------------------------------------------
CREATE FUNCTION inlist(p_value text, p_list text) RETURNS boolean
LANGUAGE sql IMMUTABLE AS $$
    SELECT COALESCE(
        (SELECT bool_or(trim(e) = trim(p_value))
           FROM unnest(string_to_array(p_list, ',')) AS e),
        false)
$$;

CREATE FUNCTION inlist(p_value numeric, p_list text) RETURNS boolean
LANGUAGE sql IMMUTABLE AS $$
    SELECT inlist(p_value::text, p_list)
        OR COALESCE(
            (SELECT bool_or(CASE WHEN trim(e) ~ '^[-+]?[0-9]+(\.[0-9]+)?$'
                                 THEN trim(e)::numeric = p_value ELSE false END)
               FROM unnest(string_to_array(p_list, ',')) AS e),
            false)
$$;

------------------------------------------------------------------------------------------------
-- updatestatus(src_ph, src_ct, src_qty, dst_ph, dst_ct, dst_qty, link_stt, link_ln,
--              stt_rec, action, st_partly, st_full, st_none)
--
-- Generic bookkeeping between a source document (e.g. purchase request ph91/ct91) and a
-- target document that takes its lines (e.g. purchase order ph94/ct94, whose lines point back
-- with dst_ct.link_stt / dst_ct.link_ln = src_ct.stt_rec / src_ct.ln).
--
-- For every source line that the lines of target document <stt_rec> point to:
--   * the processed quantity  src_ct.sl_dat := SUM(dst_ct.dst_qty) over all target lines
--     pointing to it whose header status is not '0' (draft) nor '*' (deleted); with action
--     'DEL' the lines of <stt_rec> itself are left out (its quantities are released), with any
--     other action (e.g. 'POST') they are counted.
--     (Skipped when src_ct has no column sl_dat.)
--   * the header status of each such source document, when it currently is one of
--     st_none / st_partly / st_full (drafts and closed documents are not touched):
--       st_full   every line with src_qty > 0 is covered (processed >= src_qty),
--       st_partly some quantity is processed but not all lines are covered,
--       st_none   nothing is processed.
-- The result is always recomputed from the target lines, so calling it twice is harmless.
-- Returns the number of source lines looked at.
--
-- Called by the program as
--   SELECT updatestatus('ph91','ct91','sl_duyet','ph94','ct94','so_luong','stt_rec_pr0',
--                       'ln_pr0','<stt_rec>','DEL','3','4','2');
------------------------------------------------------------------------------------------------
CREATE FUNCTION updatestatus(
    p_src_ph text, p_src_ct text, p_src_qty text,
    p_dst_ph text, p_dst_ct text, p_dst_qty text,
    p_link_stt text, p_link_ln text,
    p_stt_rec text, p_action text,
    p_st_partly text, p_st_full text, p_st_none text)
RETURNS integer
LANGUAGE plpgsql AS $$
DECLARE
    v_exclude boolean := upper(trim(COALESCE(p_action, ''))) = 'DEL';
    v_has_sl  boolean;
    v_stt     text[];
    v_ln      integer[];
    v_ordered text;
BEGIN
    IF p_stt_rec IS NULL THEN
        RETURN 0;
    END IF;
    -- table and column names as unquoted identifiers fold them: lower case
    p_src_ph := lower(trim(p_src_ph));     p_src_ct := lower(trim(p_src_ct));
    p_src_qty := lower(trim(p_src_qty));   p_dst_ph := lower(trim(p_dst_ph));
    p_dst_ct := lower(trim(p_dst_ct));     p_dst_qty := lower(trim(p_dst_qty));
    p_link_stt := lower(trim(p_link_stt)); p_link_ln := lower(trim(p_link_ln));

    -- 1. The source lines referenced by the lines of the target document.
    EXECUTE format(
        'SELECT array_agg(x.stt ORDER BY x.stt, x.ln), array_agg(x.ln ORDER BY x.stt, x.ln)'
        '  FROM (SELECT DISTINCT d.%1$I::text AS stt, d.%2$I::integer AS ln FROM %3$I d'
        '         WHERE d.stt_rec = $1 AND COALESCE(d.%1$I, '''') <> '''''
        '           AND d.%2$I IS NOT NULL) x',
        p_link_stt, p_link_ln, p_dst_ct)
    INTO v_stt, v_ln
    USING p_stt_rec;
    IF v_stt IS NULL THEN
        RETURN 0;
    END IF;

    -- Quantity processed on one source line (alias s) by the target documents that are neither
    -- drafts nor deleted; $1 = stt_rec of the target document, $2 = leave it out.
    v_ordered := format(
        '(SELECT COALESCE(SUM(d.%1$I), 0) FROM %2$I d JOIN %3$I h ON h.stt_rec = d.stt_rec'
        ' WHERE d.%4$I = s.stt_rec AND d.%5$I = s.ln'
        '   AND COALESCE(h.status, '''') NOT IN (''0'', ''*'')'
        '   AND NOT ($2 AND d.stt_rec = $1))',
        p_dst_qty, p_dst_ct, p_dst_ph, p_link_stt, p_link_ln);

    -- 2. Processed quantity of those lines (only when the source lines have a column sl_dat).
    SELECT EXISTS (SELECT 1 FROM information_schema.columns
                    WHERE table_schema = current_schema()
                      AND table_name = p_src_ct AND column_name = 'sl_dat')
      INTO v_has_sl;
    IF v_has_sl THEN
        EXECUTE format(
            'UPDATE %1$I s SET sl_dat = %2$s'
            '  FROM unnest($3::text[], $4::integer[]) AS t(stt_rec, ln)'
            ' WHERE s.stt_rec = t.stt_rec AND s.ln = t.ln',
            p_src_ct, v_ordered)
        USING p_stt_rec, v_exclude, v_stt, v_ln;
    END IF;

    -- 3. Status of the source headers (only those that are none / partly / full now).
    EXECUTE format(
        'UPDATE %1$I p SET status = CASE'
        '   WHEN x.n_lines > 0 AND x.n_full = x.n_lines THEN $3'
        '   WHEN x.done > 0 THEN $4'
        '   ELSE $5 END'
        '  FROM (SELECT s.stt_rec,'
        '               count(*) FILTER (WHERE s.%2$I > 0) AS n_lines,'
        '               count(*) FILTER (WHERE s.%2$I > 0 AND q.done >= s.%2$I) AS n_full,'
        '               COALESCE(SUM(q.done), 0) AS done'
        '          FROM %3$I s CROSS JOIN LATERAL (SELECT %4$s AS done) q'
        '         WHERE s.stt_rec = ANY ($6)'
        '         GROUP BY s.stt_rec) x'
        ' WHERE p.stt_rec = x.stt_rec AND p.status IN ($3, $4, $5)',
        p_src_ph, p_src_qty, p_src_ct, v_ordered)
    USING p_stt_rec, v_exclude, p_st_full, p_st_partly, p_st_none, v_stt;

    RETURN array_length(v_stt, 1);
END
$$;

------------------------------------------------------------------------------------------------
-- postpo(stt_rec): posts purchase order <stt_rec> after it has been saved: the purchase-request
-- lines its lines come from (ct94.stt_rec_pr0 / ln_pr0) get their ordered quantity ct91.sl_dat
-- recomputed including this order, and their requests ph91 the status
-- '2' approved (nothing ordered) / '3' partly ordered / '4' fully ordered.
-- The inverse, run by Edit and Delete before changing an order, is
--   updatestatus(..., '<stt_rec>', 'DEL', '3', '4', '2').
-- Orders with status '0' (draft) or '*' never count. An unknown stt_rec does nothing.
-- Returns the number of request lines looked at.
------------------------------------------------------------------------------------------------
CREATE FUNCTION postpo(p_stt_rec text) RETURNS integer
LANGUAGE plpgsql AS $$
BEGIN
    RETURN updatestatus('ph91', 'ct91', 'sl_duyet', 'ph94', 'ct94', 'so_luong',
                        'stt_rec_pr0', 'ln_pr0', p_stt_rec, 'POST', '3', '4', '2');
END
$$;

------------------------------------------------------------------------------------------------
-- getpoitemprice2(ma_dvcs, ma_vt, dvt, so_luong, ma_ncc, ma_nt): the purchase price of an item
-- from supplier ma_ncc in currency ma_nt, from the price list dmgiamua. At most one row:
--   the rows valid today (ngay_ban <= current_date) for this unit or for every unit
--   (ma_dvcs = ''), whose minimum quantity sl_tu is reached, in unit dvt or else in the item's
--   base unit (converted with dmqddvt.he_so of dvt); preferring the unit's own row, the exact
--   unit of measure, the latest date and the highest quantity break.
-- gia0 is the unit price in ma_nt per dvt; ma_thue/thue_suat and ma_thue_nk/thue_suat_nk come
-- from the price row when it names them, else from the item (dmvt -> dmthue / dmthuenk);
-- gia_mua2 is the item's reference price dmvt.gia_mua2. No price: no row.
------------------------------------------------------------------------------------------------
CREATE FUNCTION getpoitemprice2(
    p_ma_dvcs text, p_ma_vt text, p_dvt text, p_so_luong numeric, p_ma_ncc text, p_ma_nt text)
RETURNS TABLE (
    ma_dvcs varchar, ma_vt varchar, dvt varchar, ma_kh varchar, ma_nt varchar,
    ngay_ban date, sl_tu numeric, gia0 numeric,
    ma_thue varchar, thue_suat numeric, ma_thue_nk varchar, thue_suat_nk numeric,
    gia_mua2 numeric)
LANGUAGE sql STABLE AS $$
    WITH item AS (
        SELECT v.ma_vt, v.dvt AS dvt_goc, v.ma_thue, v.ma_thue_nk, v.gia_mua2,
               COALESCE(NULLIF((SELECT q.he_so FROM dmqddvt q
                                 WHERE q.ma_vt = v.ma_vt AND q.dvt = p_dvt), 0), 1) AS he_so
          FROM dmvt v
         WHERE v.ma_vt = p_ma_vt
    ), price AS (
        SELECT g.*, i.gia_mua2 AS item_gia_mua2,
               COALESCE(NULLIF(g.ma_thue, ''), i.ma_thue)       AS eff_ma_thue,
               COALESCE(NULLIF(g.ma_thue_nk, ''), i.ma_thue_nk) AS eff_ma_thue_nk,
               CASE WHEN g.dvt = p_dvt THEN g.gia ELSE g.gia * i.he_so END AS eff_gia
          FROM dmgiamua g
          JOIN item i ON i.ma_vt = g.ma_vt
         WHERE g.ma_kh = p_ma_ncc
           AND g.ma_nt = p_ma_nt
           AND (g.ma_dvcs = p_ma_dvcs OR g.ma_dvcs = '')
           AND g.ngay_ban <= current_date
           AND (g.dvt = p_dvt OR g.dvt = i.dvt_goc)
           AND g.sl_tu <= CASE WHEN g.dvt = p_dvt THEN COALESCE(p_so_luong, 0)
                               ELSE COALESCE(p_so_luong, 0) * i.he_so END
         ORDER BY (g.ma_dvcs = p_ma_dvcs) DESC, (g.dvt = p_dvt) DESC,
                  g.ngay_ban DESC, g.sl_tu DESC
         LIMIT 1
    )
    SELECT p.ma_dvcs, p.ma_vt, p_dvt::varchar, p.ma_kh, p.ma_nt, p.ngay_ban, p.sl_tu,
           p.eff_gia,
           p.eff_ma_thue, COALESCE(t.thue_suat, 0),
           p.eff_ma_thue_nk, COALESCE(n.thue_suat_nk, 0),
           COALESCE(p.item_gia_mua2, 0)
      FROM price p
      LEFT JOIN dmthue t ON t.ma_thue = p.eff_ma_thue
      LEFT JOIN dmthuenk n ON n.ma_thue_nk = p.eff_ma_thue_nk
$$;

------------------------------------------------------------------------------------------------
-- pocreateview(ngay_ct2, ma_dvcs, ma_kho, ma_vt, nh_vt1, nh_vt2, nh_vt3, nh_vt4, nh_vt5,
--              ma_kh0, firstload): what to order, per warehouse and item, on date ngay_ct2.
-- Empty filters mean "all" (ma_kh0 filters on the item's manufacturer dmvt.ma_kh0; nh_vt4 and
-- nh_vt5 are accepted and ignored: items have three group levels). Rows are the warehouse/item
-- pairs that have reorder levels (dmvtkho), stock movements (tonkho) or open orders.
--   ton_kho      stock on hand at ngay_ct2 (SUM tonkho.so_luong, ngay_ct <= ngay_ct2)
--   sl_dang_dat  open order quantity: ordered (ct94.so_luong * he_so) on orders dated up to
--                ngay_ct2 with status 1, 2 or 3, less what posted goods receipts (ct77 with
--                stt_rec_dh, ph77.status <> '0') took of the item from those orders, >= 0
--   ton_min/max  reorder levels (dmvtkho)
--   sl_de_nghi   suggested quantity: when ton_kho + sl_dang_dat < ton_min, fill up to ton_max
--                (or ton_min when no maximum), else 0
--   sl_dat_hang  quantity to order, starts as sl_de_nghi (the user edits it)
--   ma_kh/ten_kh supplier of the item's latest order, else of its latest price-list row
--   gia_mua      last purchase price in home currency (ct94.gia_mua of the latest order line),
--                else the latest VND price-list price, else dmvt.gia_mua2
--   gia_net      net unit cost of that latest order line (ct94.gia0) when known, else gia_mua
--   tien_mua / tien_net = sl_dat_hang * gia_mua / gia_net
-- firstload = 1 returns only the rows with something to order (sl_de_nghi > 0); 0 returns all.
------------------------------------------------------------------------------------------------
CREATE FUNCTION pocreateview(
    p_ngay_ct2 text, p_ma_dvcs text, p_ma_kho text, p_ma_vt text,
    p_nh_vt1 text, p_nh_vt2 text, p_nh_vt3 text, p_nh_vt4 text, p_nh_vt5 text,
    p_ma_kh0 text, p_firstload integer)
RETURNS TABLE (
    ma_dvcs varchar, ma_kho varchar, ten_kho varchar,
    ma_vt varchar, ten_vt varchar, ten_vt2 varchar, dvt varchar,
    nh_vt1 varchar, nh_vt2 varchar, nh_vt3 varchar, ma_kh0 varchar,
    ma_kh varchar, ten_kh varchar,
    ton_kho numeric, sl_dang_dat numeric, ton_min numeric, ton_max numeric,
    sl_de_nghi numeric, sl_dat_hang numeric,
    gia_mua numeric, tien_mua numeric, gia_net numeric, tien_net numeric)
LANGUAGE sql STABLE AS $$
    WITH prm AS (
        SELECT COALESCE(NULLIF(trim(p_ngay_ct2), '')::date, current_date) AS ngay,
               COALESCE(trim(p_ma_dvcs), '') AS dvcs, COALESCE(trim(p_ma_kho), '') AS kho,
               COALESCE(trim(p_ma_vt), '') AS vt,
               COALESCE(trim(p_nh_vt1), '') AS nh1, COALESCE(trim(p_nh_vt2), '') AS nh2,
               COALESCE(trim(p_nh_vt3), '') AS nh3, COALESCE(trim(p_ma_kh0), '') AS kh0
    ), po_open AS (                       -- open quantity per order line
        SELECT d.ma_kho, d.ma_vt,
               d.so_luong * COALESCE(NULLIF(d.he_so, 0), 1) AS sl,
               d.stt_rec
          FROM ct94 d JOIN ph94 h ON h.stt_rec = d.stt_rec, prm
         WHERE h.status IN ('1', '2', '3') AND h.ngay_ct <= prm.ngay
    ), received AS (
        SELECT r.stt_rec_dh AS stt_rec, r.ma_vt, SUM(r.so_luong) AS sl
          FROM ct77 r JOIN ph77 h ON h.stt_rec = r.stt_rec
         WHERE h.status <> '0' AND COALESCE(r.stt_rec_dh, '') <> ''
         GROUP BY r.stt_rec_dh, r.ma_vt
    ), open_qty AS (
        SELECT o.ma_kho, o.ma_vt,
               trim_scale(GREATEST(round(SUM(o.sl) - COALESCE(SUM(x.sl_kho), 0), 3), 0)) AS sl
          FROM po_open o
          LEFT JOIN LATERAL (
               -- receipts of this order and item, shared over the order's lines of the item
               SELECT rc.sl * o.sl / NULLIF((SELECT SUM(o2.sl) FROM po_open o2
                                              WHERE o2.stt_rec = o.stt_rec
                                                AND o2.ma_vt = o.ma_vt), 0) AS sl_kho
                 FROM received rc
                WHERE rc.stt_rec = o.stt_rec AND rc.ma_vt = o.ma_vt) x ON true
         GROUP BY o.ma_kho, o.ma_vt
    ), stock AS (
        SELECT t.ma_kho, t.ma_vt, SUM(t.so_luong) AS sl
          FROM tonkho t, prm WHERE t.ngay_ct <= prm.ngay
         GROUP BY t.ma_kho, t.ma_vt
    ), pairs AS (
        SELECT k.ma_kho, k.ma_vt FROM dmvtkho k
        UNION SELECT s.ma_kho, s.ma_vt FROM stock s
        UNION SELECT o.ma_kho, o.ma_vt FROM open_qty o
    ), last_po AS (                       -- latest order line per item
        SELECT DISTINCT ON (d.ma_vt) d.ma_vt, h.ma_kh, d.gia_mua, d.gia0
          FROM ct94 d JOIN ph94 h ON h.stt_rec = d.stt_rec, prm
         WHERE COALESCE(h.status, '') NOT IN ('0', '*') AND h.ngay_ct <= prm.ngay
         ORDER BY d.ma_vt, h.ngay_ct DESC, h.stt_rec DESC, d.ln
    ), last_price AS (                    -- latest home-currency price-list row per item
        SELECT DISTINCT ON (g.ma_vt) g.ma_vt, g.ma_kh, g.gia
          FROM dmgiamua g, prm
         WHERE g.ngay_ban <= prm.ngay AND g.ma_nt = 'VND'
         ORDER BY g.ma_vt, g.ngay_ban DESC, g.sl_tu
    ), calc AS (
        SELECT k.ma_dvcs, p.ma_kho, k.ten_kho, v.ma_vt, v.ten_vt, v.ten_vt2, v.dvt,
               v.nh_vt1, v.nh_vt2, v.nh_vt3, v.ma_kh0,
               COALESCE(lp.ma_kh, pr.ma_kh) AS ma_kh,
               COALESCE(s.sl, 0)  AS ton_kho,
               COALESCE(o.sl, 0)  AS sl_dang_dat,
               COALESCE(m.ton_min, 0) AS ton_min,
               COALESCE(m.ton_max, 0) AS ton_max,
               COALESCE(NULLIF(lp.gia_mua, 0), pr.gia, v.gia_mua2, 0) AS gia_mua,
               COALESCE(NULLIF(lp.gia0, 0), NULLIF(lp.gia_mua, 0), pr.gia, v.gia_mua2, 0) AS gia_net
          FROM pairs p
          JOIN dmkho k ON k.ma_kho = p.ma_kho
          JOIN dmvt v ON v.ma_vt = p.ma_vt
          LEFT JOIN stock s ON s.ma_kho = p.ma_kho AND s.ma_vt = p.ma_vt
          LEFT JOIN open_qty o ON o.ma_kho = p.ma_kho AND o.ma_vt = p.ma_vt
          LEFT JOIN dmvtkho m ON m.ma_kho = p.ma_kho AND m.ma_vt = p.ma_vt
          LEFT JOIN last_po lp ON lp.ma_vt = p.ma_vt
          LEFT JOIN last_price pr ON pr.ma_vt = p.ma_vt
          CROSS JOIN prm
         WHERE (prm.dvcs = '' OR k.ma_dvcs = prm.dvcs)
           AND (prm.kho  = '' OR p.ma_kho = prm.kho)
           AND (prm.vt   = '' OR v.ma_vt = prm.vt)
           AND (prm.nh1  = '' OR v.nh_vt1 = prm.nh1)
           AND (prm.nh2  = '' OR v.nh_vt2 = prm.nh2)
           AND (prm.nh3  = '' OR v.nh_vt3 = prm.nh3)
           AND (prm.kh0  = '' OR v.ma_kh0 = prm.kh0)
    ), sugg AS (
        SELECT c.*,
               CASE WHEN c.ton_min > 0 AND c.ton_kho + c.sl_dang_dat < c.ton_min
                    THEN GREATEST(c.ton_max, c.ton_min) - (c.ton_kho + c.sl_dang_dat)
                    ELSE 0 END AS sl_de_nghi
          FROM calc c
    )
    SELECT s.ma_dvcs, s.ma_kho, s.ten_kho, s.ma_vt, s.ten_vt, s.ten_vt2, s.dvt,
           s.nh_vt1, s.nh_vt2, s.nh_vt3, s.ma_kh0,
           s.ma_kh, kh.ten_kh,
           s.ton_kho, s.sl_dang_dat, s.ton_min, s.ton_max,
           s.sl_de_nghi, s.sl_de_nghi,
           s.gia_mua, round(s.sl_de_nghi * s.gia_mua, 0),
           s.gia_net, round(s.sl_de_nghi * s.gia_net, 0)
      FROM sugg s
      LEFT JOIN dmkh kh ON kh.ma_kh = s.ma_kh
     WHERE COALESCE(p_firstload, 0) <> 1 OR s.sl_de_nghi > 0
     ORDER BY s.ma_kho, s.ma_vt
$$;

------------------------------------------------------------------------------------------------
-- fnc_danhsotudong(prefix): next order number for a prefix (supplier short code dmkh.ma_ngan +
-- two-digit year), as 4 digits: '0001', '0002', ... The number is taken from the register
-- dmso_cham (and is never lower than the numbers already used in ph94.so_ct for that prefix)
-- and is reserved: the register keeps it, so the next call returns the following number.
-- The caller builds so_ct = prefix || result (e.g. 'HP26' || '0004').
------------------------------------------------------------------------------------------------
CREATE FUNCTION fnc_danhsotudong(p_prefix text) RETURNS text
LANGUAGE plpgsql AS $$
DECLARE
    v_prefix text := COALESCE(trim(p_prefix), '');
    v_last   integer;
    v_used   integer;
BEGIN
    INSERT INTO dmso_cham (prefix, so_cuoi) VALUES (v_prefix, 0)
        ON CONFLICT (prefix) DO NOTHING;
    SELECT so_cuoi INTO v_last FROM dmso_cham WHERE prefix = v_prefix FOR UPDATE;

    SELECT COALESCE(MAX(substr(trim(h.so_ct), length(v_prefix) + 1)::integer), 0)
      INTO v_used
      FROM ph94 h
     WHERE left(trim(h.so_ct), length(v_prefix)) = v_prefix
       AND substr(trim(h.so_ct), length(v_prefix) + 1) ~ '^[0-9]{1,9}$';

    v_last := GREATEST(v_last, v_used) + 1;
    UPDATE dmso_cham SET so_cuoi = v_last, ngay_cap_nhat = now() WHERE prefix = v_prefix;
    RETURN lpad(v_last::text, 4, '0');
END
$$;
