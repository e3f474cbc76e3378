/*
 * Lets the user edit two ordered string lists from Settings.Instance in two grids: the analysis
 * columns and the guide words. Load copies both lists into the fields. Each add, delete and move
 * handler changes a list and then rebuilds its grid from that list, so row i of a grid always
 * shows entry i of its list. Edits typed into a cell go the other way, back into the list, through
 * the CellValueChanged handlers. OK writes the lists back and saves the settings file; Cancel only
 * closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ModelAnalysis.Util;

namespace ModelAnalysis
{
    public partial class FMEASettingFrm : Form
    {
        /// <summary>
        /// These hold copies of the lists of Settings.Instance, so every add, delete, rename and
        /// move edits the copies; OK puts them into the settings, Cancel drops them.
        /// </summary>
        private List<string> m_colsList = null;
        private List<string> m_wordsList = null;

        public FMEASettingFrm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The two fields are null until this runs, so it must come before every other handler.
        /// </summary>
        private void FMEASettingFrm_Load(object sender, EventArgs e)
        {
            m_colsList = new List<string>(Settings.Instance.ColsList);
            m_wordsList = new List<string>(Settings.Instance.WordsList);

            showCols();
            showWords();
        }

        /// <summary>
        /// Rebuilds the grid from scratch by clearing it and adding one row per entry in list
        /// order. This loses the previous selection, so the move handlers reselect afterwards.
        /// </summary>
        private void showCols()
        {
            // 分析列表示
            dgCols.Rows.Clear();
            for (short i = 0; i < m_colsList.Count; i++)
            {
                dgCols.Rows.Add(m_colsList[i]);
            }
        }

        private void showWords()
        {
            // ガイドワード表示
            dgWords.Rows.Clear();
            for (short i = 0; i < m_wordsList.Count; i++)
            {
                dgWords.Rows.Add(m_wordsList[i]);
            }
        }

        /// <summary>
        /// Appends a fixed placeholder name at the end of the list, which the user then renames in
        /// the grid.
        /// </summary>
        private void btnAddCol_Click(object sender, EventArgs e)
        {
            // 追加
            m_colsList.Add("New Column");
            showCols();
        }

        private void btnDelCol_Click(object sender, EventArgs e)
        {
            // 削除
            if (dgCols.SelectedRows.Count == 0) return;
            // Only the first selected row is removed per click. Its row index maps straight to the
            // list entry because the grid mirrors the list in order.
            int idx = dgCols.SelectedRows[0].Index;
            m_colsList.RemoveAt(idx);
            showCols();
        }

        private void btnUpCol_Click(object sender, EventArgs e)
        {
            // ↑
            if (dgCols.SelectedRows.Count == 0) return;
            int idx = dgCols.SelectedRows[0].Index;
            // The top row cannot move up; returning here keeps idx - 1 from becoming -1.
            if (idx == 0) return;
            if (m_colsList.Count < 2) return;
            // Swaps by removing and inserting. For [A, B, C] with B selected (idx 1), removing
            // gives [A, C] and inserting at 0 gives [B, A, C].
            string tmp = m_colsList[idx];
            m_colsList.RemoveAt(idx);
            m_colsList.Insert(idx-1, tmp);
            showCols();
            // Selecting the moved row again lets repeated clicks keep moving the same entry. The
            // bound check keeps the indexer in range.
            if (idx - 1 < dgCols.Rows.Count)
            {
                dgCols.CurrentCell = dgCols[0, idx - 1];
            }
        }

        private void btnDownCol_Click(object sender, EventArgs e)
        {
            // ↓
            if (dgCols.SelectedRows.Count == 0) return;
            int idx = dgCols.SelectedRows[0].Index;
            // The last row cannot move down; with 3 entries, idx 2 returns here.
            if (idx == m_colsList.Count - 1) return;
            if (m_colsList.Count < 2) return;
            string tmp = m_colsList[idx];
            m_colsList.RemoveAt(idx);
            // For [A, B, C] with A selected (idx 0), removing gives [B, C] and inserting at 1
            // gives [B, A, C].
            m_colsList.Insert(idx + 1, tmp);
            showCols();
            if (idx + 1 < dgCols.Rows.Count)
            {
                dgCols.CurrentCell = dgCols[0, idx + 1];
            }
        }

        /// <summary>
        /// Uses e.RowIndex, so the edit is written to the list entry of the row that was changed.
        /// </summary>
        private void dgCols_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for a header cell, which has no list entry.
            if (e.RowIndex < 0) return;
            int idx = e.RowIndex;
            object val = dgCols.Rows[idx].Cells[0].Value;
            m_colsList[idx] = (string)val;
        }

        private void btnAddWord_Click(object sender, EventArgs e)
        {
            // 追加
            m_wordsList.Add("New Word");
            showWords();
        }

        /// <summary>
        /// Same steps as btnDelCol_Click, applied to the guide-word list and grid.
        /// </summary>
        private void btnDelWord_Click(object sender, EventArgs e)
        {
            // 削除
            if (dgWords.SelectedRows.Count == 0) return;
            int idx = dgWords.SelectedRows[0].Index;
            m_wordsList.RemoveAt(idx);
            showWords();
        }

        /// <summary>
        /// Same steps as btnUpCol_Click, applied to the guide-word list and grid; the moved row is
        /// reselected at idx - 1.
        /// </summary>
        private void btnUpWord_Click(object sender, EventArgs e)
        {
            // ↑
            if (dgWords.SelectedRows.Count == 0) return;
            int idx = dgWords.SelectedRows[0].Index;
            if (idx == 0) return;
            if (m_wordsList.Count < 2) return;
            string tmp = m_wordsList[idx];
            m_wordsList.RemoveAt(idx);
            m_wordsList.Insert(idx - 1, tmp);
            showWords();
            if (idx - 1 < dgWords.Rows.Count)
            {
                dgWords.CurrentCell = dgWords[0, idx - 1];
            }
        }

        /// <summary>
        /// Same steps as btnDownCol_Click, applied to the guide-word list and grid; the moved row
        /// is reselected at idx + 1.
        /// </summary>
        private void btnDownWord_Click(object sender, EventArgs e)
        {
            // ↓
            if (dgWords.SelectedRows.Count == 0) return;
            int idx = dgWords.SelectedRows[0].Index;
            if (idx == m_wordsList.Count - 1) return;
            if (m_wordsList.Count < 2) return;
            string tmp = m_wordsList[idx];
            m_wordsList.RemoveAt(idx);
            m_wordsList.Insert(idx + 1, tmp);
            showWords();
            if (idx + 1 < dgWords.Rows.Count)
            {
                dgWords.CurrentCell = dgWords[0, idx + 1];
            }
        }

        private void dgWords_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Writes the edited cell back to the guide-word entry of the same row; -1 means a
            // header cell.
            if (e.RowIndex < 0) return;
            int idx = e.RowIndex;
            object val = dgWords.Rows[idx].Cells[0].Value;
            m_wordsList[idx] = (string)val;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Saves whatever the edited lists now hold; no check is made for empty or duplicate
            // names.
            Settings.Instance.ColsList = m_colsList;
            // Both lists are handed over as the same objects, not copied, and the form closes
            // right after, so this form does not edit them further.
            Settings.Instance.WordsList = m_wordsList;
            Settings.SaveToBinaryFile();
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The Esc key also ends up here, because the designer sets this button as the form's
            // CancelButton.
            this.Close();
        }
    }
}
