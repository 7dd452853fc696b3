/*
 * Sets which header fields, buttons and detail grids of the voucher form a user may change,
 * depending on an edit-rights check. vCaptionRefresh first calls EDFC, then locks or unlocks a
 * fixed set of controls on the shared form held in voucherlib.voucherlib.frmVoucher, and sets add,
 * edit and delete on every grid in voucherlib.voucherlib.ListGridDetails. It then calls
 * Ma_gd_refresh and Hide_Col_Yn, and ends by adjusting single columns of the first grid. Later
 * steps overwrite earlier ones, so the order of calls decides the final state of each control and
 * column.
 */
using System.ComponentModel;
using System.Windows.Forms;

using System.Drawing.Imaging;

using C1.Win.C1List;
using C1.Win.C1FlexGrid;
using C1.Win.C1Input;

using FA.Form.Control;
using PELDERIX.Data;
using FA.Global;

namespace voucher
{
    public partial class voucher : FAForm
    {
        /// <summary>
        /// Rebuilds the editable state of the voucher form's controls and grids from the current
        /// rights, mode and settings; it can be called again whenever these change, because every
        /// control it touches gets an explicit value on both branches. All header controls are
        /// reached through voucherlib.voucherlib.frmVoucher cast with as, not through this, so that
        /// field must hold a voucher instance; otherwise the cast yields null and the first
        /// assignment throws.
        /// </summary>
        public void vCaptionRefresh()
        {
            // EDFC runs first, so any of the control or grid states set below overrides whatever
            // it leaves on the same properties.
            EDFC();

            // Text and lookup fields are switched with ReadOnly, so they can still be focused and
            // copied, while date, rate, currency, action, note and bank fields and btnLay are
            // switched with Enabled. In the editable branch some controls are not simply opened:
            // txtNgay_Ct is enabled only when boDmct.M_Ngay_Ct equals 1, txtTy_Gia only when Ma_Nt
            // differs from Options.Str("M_MA_NT0"), and txtGhi_chu_duyet and txtPt_Thue_Gt stay
            // disabled. For example, with M_Ngay_Ct = 0 the date box stays disabled even for a
            // user with edit rights.
            if (!voucherlib.voucherlib.CheckRights("edit"))		//Neu khong cho phep Edit & Del
            {
                (voucherlib.voucherlib.frmVoucher as voucher).txtMa_Kh.ReadOnly = true;
                (voucherlib.voucherlib.frmVoucher as voucher).txtOng_Ba.ReadOnly = true;
                (voucherlib.voucherlib.frmVoucher as voucher).txtBen_thu_ba.ReadOnly = true;
                (voucherlib.voucherlib.frmVoucher as voucher).txtDia_chi.ReadOnly = true;
                (voucherlib.voucherlib.frmVoucher as voucher).txtMa_nvbh.ReadOnly = true;
                (voucherlib.voucherlib.frmVoucher as voucher).txtMa_bp.ReadOnly = true;
                (voucherlib.voucherlib.frmVoucher as voucher).txtSo_Ct.ReadOnly = true;
                (voucherlib.voucherlib.frmVoucher as voucher).txtNgay_Lct.ReadOnly = true;
                (voucherlib.voucherlib.frmVoucher as voucher).txtNgay_Ct.Enabled = false;
                (voucherlib.voucherlib.frmVoucher as voucher).txtTy_Gia.Enabled = false;
                (voucherlib.voucherlib.frmVoucher as voucher).txtMa_Nt.Enabled = false;
                (voucherlib.voucherlib.frmVoucher as voucher).cboAction.Enabled = false;
                (voucherlib.voucherlib.frmVoucher as voucher).txtGhi_chu_duyet.Enabled = false;

                (voucherlib.voucherlib.frmVoucher as voucher).txtMa_tinh.ReadOnly = true;
                (voucherlib.voucherlib.frmVoucher as voucher).txtMa_huyen.ReadOnly = true;
                (voucherlib.voucherlib.frmVoucher as voucher).txtDien_thoai.ReadOnly = true;
                (voucherlib.voucherlib.frmVoucher as voucher).txtMa_Gd.ReadOnly = true;

                (voucherlib.voucherlib.frmVoucher as voucher).txtMa_bang_gia.Enabled = false;
                (voucherlib.voucherlib.frmVoucher as voucher).txtMa_kh2.ReadOnly = true;
                (voucherlib.voucherlib.frmVoucher as voucher).txtOng_ba2.ReadOnly = true;
                (voucherlib.voucherlib.frmVoucher as voucher).txtDia_chi2.ReadOnly = true;
                (voucherlib.voucherlib.frmVoucher as voucher).txtMa_So_Thue2.ReadOnly = true;
                (voucherlib.voucherlib.frmVoucher as voucher).txtMa_tt.ReadOnly = true;
                (voucherlib.voucherlib.frmVoucher as voucher).txtNgay_tt.ReadOnly = true;
                (voucherlib.voucherlib.frmVoucher as voucher).txtPt_tt_ck.ReadOnly = true;
                (voucherlib.voucherlib.frmVoucher as voucher).txtNgay_tt_ck.ReadOnly = true;
                (voucherlib.voucherlib.frmVoucher as voucher).txtMa_httt.ReadOnly = true;
                (voucherlib.voucherlib.frmVoucher as voucher).txtOng_ba3.ReadOnly = true;
                (voucherlib.voucherlib.frmVoucher as voucher).txtDia_chi3.ReadOnly = true;
                (voucherlib.voucherlib.frmVoucher as voucher).txtMa_htvc.ReadOnly = true;
                (voucherlib.voucherlib.frmVoucher as voucher).txtNgay_Nh.ReadOnly = true;
                (voucherlib.voucherlib.frmVoucher as voucher).txtNgay_de_nghi_nh.ReadOnly = true;
                (voucherlib.voucherlib.frmVoucher as voucher).txtNgay_hua_nh.ReadOnly = true;
                (voucherlib.voucherlib.frmVoucher as voucher).txtThoi_gian_ch.ReadOnly = true;
                (voucherlib.voucherlib.frmVoucher as voucher).txtMa_kho.ReadOnly = true;
                (voucherlib.voucherlib.frmVoucher as voucher).txtVc_yn.Enabled = false;
                (voucherlib.voucherlib.frmVoucher as voucher).txtMa_Loai_Vc.ReadOnly = true;
                (voucherlib.voucherlib.frmVoucher as voucher).txtSo_km.ReadOnly = true;
                (voucherlib.voucherlib.frmVoucher as voucher).txtGio_nh.ReadOnly = true;
                (voucherlib.voucherlib.frmVoucher as voucher).txtSo_chuyen.ReadOnly = true;
                (voucherlib.voucherlib.frmVoucher as voucher).txtCach_tinh_thue.Enabled = false;
                (voucherlib.voucherlib.frmVoucher as voucher).txtPt_Thue_Gt.ReadOnly = true;
                (voucherlib.voucherlib.frmVoucher as voucher).txtDien_Giai.ReadOnly = true;
                (voucherlib.voucherlib.frmVoucher as voucher).txtMa_dvcs_ban.ReadOnly = true;
                (voucherlib.voucherlib.frmVoucher as voucher).txtCach_tinh_ck.Enabled = false;
                (voucherlib.voucherlib.frmVoucher as voucher).txtDk_thuong_mai.Enabled = false;
                (voucherlib.voucherlib.frmVoucher as voucher).txtDk_tt.Enabled = false;
                (voucherlib.voucherlib.frmVoucher as voucher).txtGhi_chu.Enabled = false;
                (voucherlib.voucherlib.frmVoucher as voucher).txtGhi_chu3.Enabled = false;
                (voucherlib.voucherlib.frmVoucher as voucher).txtTransportation.Enabled = false;
                (voucherlib.voucherlib.frmVoucher as voucher).txtPartial_shipment.Enabled = false;
                (voucherlib.voucherlib.frmVoucher as voucher).txtPort_of_destination.Enabled = false;
                (voucherlib.voucherlib.frmVoucher as voucher).txtPort_of_loading.Enabled = false;
                (voucherlib.voucherlib.frmVoucher as voucher).txtBank_information.Enabled = false;
                (voucherlib.voucherlib.frmVoucher as voucher).btnLay.Enabled = false;
                (voucherlib.voucherlib.frmVoucher as voucher).txtBank_information1.Enabled = false;
                (voucherlib.voucherlib.frmVoucher as voucher).txtAccount_NO.Enabled = false;
                (voucherlib.voucherlib.frmVoucher as voucher).txtRepresentative.Enabled = false;
                (voucherlib.voucherlib.frmVoucher as voucher).txtGhi_chu_noi_dia.Enabled = false;
                (voucherlib.voucherlib.frmVoucher as voucher).txtGhi_chu_ncc.Enabled = false;
                (voucherlib.voucherlib.frmVoucher as voucher).txtBen_thu_ba_tv.Enabled = false;
                (voucherlib.voucherlib.frmVoucher as voucher).txtGhi_chu3_tv.Enabled = false;

                // Without edit rights every detail grid is fully locked; an empty array skips the
                // loop, and this branch never indexes a fixed grid, so any number of grids works
                // here.
                for (int i = 0; i < voucherlib.voucherlib.ListGridDetails.Length; i++)
                {

                    // Turning off AllowAddNew removes the grid's new-row entry, so no detail lines
                    // can be appended.
                    voucherlib.voucherlib.ListGridDetails[i].AllowAddNew = false;
                    // Grid-level AllowEditing false blocks editing in every column, whatever the
                    // column settings are.
                    voucherlib.voucherlib.ListGridDetails[i].AllowEditing = false;
                    // AllowDelete false stops the user from removing existing detail rows.
                    voucherlib.voucherlib.ListGridDetails[i].AllowDelete = false;

                }
            }
            else //Neu cho phep Edit & Del
            {
                (voucherlib.voucherlib.frmVoucher as voucher).txtMa_Kh.ReadOnly = false;
                (voucherlib.voucherlib.frmVoucher as voucher).txtOng_Ba.ReadOnly = false;
                (voucherlib.voucherlib.frmVoucher as voucher).txtDia_chi.ReadOnly = false;
                (voucherlib.voucherlib.frmVoucher as voucher).txtBen_thu_ba.ReadOnly = false;
                (voucherlib.voucherlib.frmVoucher as voucher).txtMa_nvbh.ReadOnly = false;
                (voucherlib.voucherlib.frmVoucher as voucher).txtMa_bp.ReadOnly = false;
                (voucherlib.voucherlib.frmVoucher as voucher).txtSo_Ct.ReadOnly = false;
                (voucherlib.voucherlib.frmVoucher as voucher).txtNgay_Lct.ReadOnly = false;
                (voucherlib.voucherlib.frmVoucher as voucher).txtNgay_Ct.Enabled = voucherlib.voucherlib.boDmct.M_Ngay_Ct == 1;
                (voucherlib.voucherlib.frmVoucher as voucher).txtTy_Gia.Enabled = voucherlib.voucherlib.Ma_Nt != Options.Str("M_MA_NT0");
                (voucherlib.voucherlib.frmVoucher as voucher).txtMa_Nt.Enabled = true;
                (voucherlib.voucherlib.frmVoucher as voucher).cboAction.Enabled = true;
                (voucherlib.voucherlib.frmVoucher as voucher).txtMa_bang_gia.Enabled = true;
                (voucherlib.voucherlib.frmVoucher as voucher).txtGhi_chu_duyet.Enabled = false;
                (voucherlib.voucherlib.frmVoucher as voucher).txtMa_tinh.ReadOnly = false;
                (voucherlib.voucherlib.frmVoucher as voucher).txtMa_huyen.ReadOnly = false;
                (voucherlib.voucherlib.frmVoucher as voucher).txtDien_thoai.ReadOnly = false;
                (voucherlib.voucherlib.frmVoucher as voucher).txtMa_Gd.ReadOnly = false;
                (voucherlib.voucherlib.frmVoucher as voucher).txtMa_kh2.ReadOnly = false;
                (voucherlib.voucherlib.frmVoucher as voucher).txtOng_ba2.ReadOnly = false;
                (voucherlib.voucherlib.frmVoucher as voucher).txtDia_chi2.ReadOnly = false;
                (voucherlib.voucherlib.frmVoucher as voucher).txtMa_So_Thue2.ReadOnly = false;
                (voucherlib.voucherlib.frmVoucher as voucher).txtMa_tt.ReadOnly = false;
                (voucherlib.voucherlib.frmVoucher as voucher).txtNgay_tt.ReadOnly = false;
                (voucherlib.voucherlib.frmVoucher as voucher).txtPt_tt_ck.ReadOnly = false;
                (voucherlib.voucherlib.frmVoucher as voucher).txtNgay_tt_ck.ReadOnly = false;
                (voucherlib.voucherlib.frmVoucher as voucher).txtMa_httt.ReadOnly = false;
                (voucherlib.voucherlib.frmVoucher as voucher).txtOng_ba3.ReadOnly = false;
                (voucherlib.voucherlib.frmVoucher as voucher).txtDia_chi3.ReadOnly = false;
                (voucherlib.voucherlib.frmVoucher as voucher).txtMa_htvc.ReadOnly = false;
                (voucherlib.voucherlib.frmVoucher as voucher).txtNgay_Nh.ReadOnly = false;
                (voucherlib.voucherlib.frmVoucher as voucher).txtNgay_de_nghi_nh.ReadOnly = false;
                (voucherlib.voucherlib.frmVoucher as voucher).txtNgay_hua_nh.ReadOnly = false;
                (voucherlib.voucherlib.frmVoucher as voucher).txtThoi_gian_ch.ReadOnly = false;
                (voucherlib.voucherlib.frmVoucher as voucher).txtMa_kho.ReadOnly = false;
                (voucherlib.voucherlib.frmVoucher as voucher).txtVc_yn.Enabled = true;
                (voucherlib.voucherlib.frmVoucher as voucher).txtMa_Loai_Vc.ReadOnly = false;
                (voucherlib.voucherlib.frmVoucher as voucher).txtSo_km.ReadOnly = false;
                (voucherlib.voucherlib.frmVoucher as voucher).txtGio_nh.ReadOnly = false;
                (voucherlib.voucherlib.frmVoucher as voucher).txtSo_chuyen.ReadOnly = false;
                (voucherlib.voucherlib.frmVoucher as voucher).txtCach_tinh_thue.Enabled = true;
                (voucherlib.voucherlib.frmVoucher as voucher).txtPt_Thue_Gt.Enabled = false;
                (voucherlib.voucherlib.frmVoucher as voucher).txtDien_Giai.ReadOnly = false;
                (voucherlib.voucherlib.frmVoucher as voucher).txtMa_dvcs_ban.ReadOnly = false;
                (voucherlib.voucherlib.frmVoucher as voucher).txtCach_tinh_ck.Enabled = true;
                (voucherlib.voucherlib.frmVoucher as voucher).txtDk_thuong_mai.Enabled = true;
                (voucherlib.voucherlib.frmVoucher as voucher).txtDk_tt.Enabled = true;
                (voucherlib.voucherlib.frmVoucher as voucher).txtGhi_chu.Enabled = true;
                (voucherlib.voucherlib.frmVoucher as voucher).txtGhi_chu3.Enabled = true;
                (voucherlib.voucherlib.frmVoucher as voucher).txtTransportation.Enabled = true;
                (voucherlib.voucherlib.frmVoucher as voucher).txtPartial_shipment.Enabled = true;
                (voucherlib.voucherlib.frmVoucher as voucher).txtPort_of_destination.Enabled = true;
                (voucherlib.voucherlib.frmVoucher as voucher).txtPort_of_loading.Enabled = true;
                (voucherlib.voucherlib.frmVoucher as voucher).txtBank_information.Enabled = true;
                (voucherlib.voucherlib.frmVoucher as voucher).btnLay.Enabled = true;
                (voucherlib.voucherlib.frmVoucher as voucher).txtBank_information1.Enabled = true;
                (voucherlib.voucherlib.frmVoucher as voucher).txtAccount_NO.Enabled = true;
                (voucherlib.voucherlib.frmVoucher as voucher).txtRepresentative.Enabled = true;
                (voucherlib.voucherlib.frmVoucher as voucher).txtGhi_chu_ncc.Enabled = true;
                (voucherlib.voucherlib.frmVoucher as voucher).txtGhi_chu_noi_dia.Enabled = true;
                (voucherlib.voucherlib.frmVoucher as voucher).txtBen_thu_ba_tv.Enabled = true;
                (voucherlib.voucherlib.frmVoucher as voucher).txtGhi_chu3_tv.Enabled = true;

                // With edit rights every grid is first fully opened, and selected grids or columns
                // are closed again afterwards; the order matters, because this loop would
                // otherwise undo those later restrictions.
                for (int i = 0; i < voucherlib.voucherlib.ListGridDetails.Length; i++)
                {

                    // Lets the user append new detail lines to each grid.
                    voucherlib.voucherlib.ListGridDetails[i].AllowAddNew = true;
                    // Opens cell editing at grid level; individual columns can still be locked
                    // further down.
                    voucherlib.voucherlib.ListGridDetails[i].AllowEditing = true;
                    // Lets the user remove detail rows from every grid opened by this loop.
                    voucherlib.voucherlib.ListGridDetails[i].AllowDelete = true;

                }
                // The grid at index 3 is locked again right after the loop, so it stays read-only
                // even for users who may edit; this step needs ListGridDetails to hold at least
                // four grids, or the indexer throws.
                voucherlib.voucherlib.ListGridDetails[3].AllowAddNew = false;
                // Together with the next line, this keeps grid 3 from being edited or shortened
                // while the other grids stay open.
                voucherlib.voucherlib.ListGridDetails[3].AllowEditing = false;
                // Restores the same delete ban that grid 3 has in the locked branch, so its state
                // does not depend on rights.
                voucherlib.voucherlib.ListGridDetails[3].AllowDelete = false;
            }
            // Ma_gd_refresh is called after the rights branch, so anything it sets on the same
            // controls takes precedence over the values assigned above.
            Ma_gd_refresh();


            // Hide_Col_Yn runs before the per-column edits below, so those edits decide the final
            // editability of the columns they name.
            Hide_Col_Yn();
            // Applies only when voucherlib.voucherlib.M_MODE is 'E' and df.chk_yn3 is 0. For
            // example, with edit rights, mode 'E' and chk_yn3 = 0, grid 0 accepts edits except in
            // gia_mua_nt and gia_mua; with chk_yn3 = 1 or any other mode those columns keep the
            // state set earlier.
            if (voucherlib.voucherlib.M_MODE == 'E' && df.chk_yn3 == 0)
            {
                // A column-level lock only matters while the grid itself allows editing; in the
                // locked branch grid 0 is already closed as a whole.
                voucherlib.voucherlib.ListGridDetails[0].Cols["gia_mua_nt"].AllowEditing = false;
                // Locked together with gia_mua_nt, so both columns of the pair are always locked
                // or left alike.
                voucherlib.voucherlib.ListGridDetails[0].Cols["gia_mua"].AllowEditing = false;
            }

            // Runs last and calls CheckRights again, so the ma_thue column of grid 0 is editable
            // exactly when edit rights are granted, overriding any state an earlier step left on
            // that column.
            voucherlib.voucherlib.ListGridDetails[0].Cols["ma_thue"].AllowEditing = voucherlib.voucherlib.CheckRights("edit");
        }


    }

}
