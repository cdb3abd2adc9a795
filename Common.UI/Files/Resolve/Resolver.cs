/*
 * Decides, for one copy at a time, what to do when the destination file already exists. It returns
 * Rewrite, Skip or Cancel and may move the existing file or change the destination path.
 * m_LastResolveType is kept between calls, so GenerateUniqueNames, RenameExistingFiles, RewriteAll
 * and SkipAll answer later conflicts with no dialog. Any other stored choice makes the next
 * conflict open ResolveForm again. Call Resolve first, then read ToFile to get the path to write
 * to.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Common.Files;

namespace Common.UI.Files.Resolve
{
    /// <summary>
    /// Разрешает конфликты (если они есть)
    /// </summary>
    public class Resolver
    {
        private string m_FromFile;
        private string m_ToFile;
        /// <summary>
        /// Remembered across Resolve calls. Ask and each one-time choice fall through to the dialog
        /// branch.
        /// </summary>
        private ResolveType m_LastResolveType = ResolveType.Ask;
        
        /// <summary>
        /// Путь к результирующему файлу
        /// </summary>
        public string ToFile
        {
            get
            {
                return m_ToFile;
            }
        }
        
        /// <summary>
        /// Разрешить конфликт между файлами
        /// </summary>
        /// <param name="fromFile">Файл источник</param>
        /// <param name="toFile">Файл, которые может перезаписать</param>
        /// <returns>Результат выполнения операции</returns>
        public ResolveResult Resolve(string fromFile, string toFile)
        {
            m_FromFile = fromFile;
            // Set before the existence check, so ToFile is also right after a call that finds no
            // conflict.
            m_ToFile = toFile;

            ResolveResult resolveResult;
            
            // проверим, есть ли конфликт
            if (!File.Exists(m_ToFile))
                return ResolveResult.Rewrite;

            // конфликт есть - будем разруливать

            switch (m_LastResolveType)
            {
                case ResolveType.GenerateUniqueNames:
                    // The destination path changes, and the existing file stays where it is.
                    GenerateUniqueName();
                    resolveResult = ResolveResult.Rewrite;
                    break;
                
                case ResolveType.RenameExistingFiles:
                    // The existing file is moved aside, which frees the original destination path
                    // for the copy.
                    AutoRenameExistingFile();
                    resolveResult = ResolveResult.Rewrite;
                    break;
                
                case ResolveType.RewriteAll:
                    resolveResult = ResolveResult.Rewrite;
                    break;
                
                case ResolveType.SkipAll:
                    resolveResult = ResolveResult.Skip;
                    break;
                
                default:

                    // разруливать придется вручную
                    
                    ResolveForm resolveForm = new ResolveForm();
                    resolveForm.resolveControl1.FromFile = m_FromFile;
                    resolveForm.resolveControl1.ToFile = m_ToFile;

                    // Cancel comes back only when the window is closed without a choice, because
                    // ResolveForm turns every choice into OK.
                    if (resolveForm.ShowDialog() == DialogResult.Cancel)
                    {
                        m_LastResolveType = ResolveType.Cancel;
                    }
                    else
                    {
                        m_LastResolveType = resolveForm.resolveControl1.ResolveType;
                    }

                    // Read back because the rename-the-copy choice changes the control's ToFile.
                    // For other choices this is the same path that was set above.
                    m_ToFile = resolveForm.resolveControl1.ToFile;
                    switch (m_LastResolveType)
                    {
                        case ResolveType.Rewrite:
                        case ResolveType.RewriteAll:
                        case ResolveType.RenameFromFile:
                            resolveResult = ResolveResult.Rewrite;
                            break;

                        case ResolveType.GenerateUniqueNames:
                            GenerateUniqueName();
                            resolveResult = ResolveResult.Rewrite;
                            break;

                        case ResolveType.RenameExistingFiles:
                            AutoRenameExistingFile();
                            resolveResult = ResolveResult.Rewrite;
                            break;
                        
                        case ResolveType.RenameExistingFile:
                            // The control gives the existing file's new path as FromFile.
                            RenameExistingFile(resolveForm.resolveControl1.FromFile);
                            resolveResult = ResolveResult.Rewrite;
                            break;
                        
                        case ResolveType.Skip:
                        case ResolveType.SkipAll:
                            resolveResult = ResolveResult.Skip;
                            break;
                        
                        case ResolveType.Cancel:
                            resolveResult = ResolveResult.Cancel;
                            break;
                        
                        default:
                            // Reached for any value not listed, such as Ask.
                            throw new Exception("не задана операция для результата " + m_LastResolveType);
                    }

                    // The form is disposed only after its control's values have been read.
                    resolveForm.Dispose();
                    break;
            }

            return resolveResult;
        }

        private void GenerateUniqueName()
        {
            // The generated path replaces the destination, and callers get it through ToFile.
            m_ToFile = FileUtils.GenerateUniqueName(m_ToFile);
        }

        private void AutoRenameExistingFile()
        {
            string newFilePath = FileUtils.GenerateUniqueName(m_ToFile);
            // Moves the existing destination to the generated path, while m_ToFile keeps the
            // original path for the copy.
            File.Move(m_ToFile, newFilePath);
        }

        private void RenameExistingFile(string newFilePath)
        {
            // The control's dialog loop already turned down names that were taken in the
            // destination folder when the name was chosen.
            File.Move(m_ToFile, newFilePath);
        }
    }
}
