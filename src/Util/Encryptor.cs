/*
 * Converts strings to and from a Base64 form of Rijndael ciphertext, using a key and IV derived on
 * each call from a fixed password and a fixed salt. Because those inputs never change, Encrypt
 * always gives the same output for the same text, and Decrypt reverses it. Both depend on
 * GenerateKeyFromPassword producing identical bytes on every call.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace ModelAnalysis.Util
{
    public class Encryptor
    {
        /// <summary>
        /// パスワードを元に、KeyとIVを生成し、そのKeyとIVで暗号化
        /// </summary>
        /// <param name="source">暗号化する文字列</param>
        /// <returns>暗号化した文字列</returns>
        public static string Encrypt(string source)
        {

            // RijndaelManaged defaults to a 256-bit key and a 128-bit block, so 32 key bytes and
            // 16 IV bytes are derived, and the class's default cipher mode and padding apply.
            RijndaelManaged rijndael = new RijndaelManaged();

            string password = "PASSWORD_PLACEHOLDER";

            //パスワードから共有キーと初期化ベクターを作成
            byte[] key, iv;
            // Key and IV come from one PBKDF2 byte stream run with 1000 iterations: the key takes
            // the first keySize/8 bytes and the IV takes the next blockSize/8, for example 32
            // bytes and then 16.
            GenerateKeyFromPassword(
                password, rijndael.KeySize, out key, rijndael.BlockSize, out iv);
            rijndael.Key = key;
            rijndael.IV = iv;

            //文字列をバイト型配列に変換する
            byte[] strBytes = System.Text.Encoding.UTF8.GetBytes(source);

            //対称暗号化オブジェクトの作成
            ICryptoTransform encryptor = rijndael.CreateEncryptor();
            //バイト型配列を暗号化する
            byte[] encBytes = encryptor.TransformFinalBlock(strBytes, 0, strBytes.Length);
            //閉じる
            encryptor.Dispose();

            //バイト型配列を文字列に変換して返す
            return Convert.ToBase64String(encBytes);
        }

        /// <summary>
        /// パスワードを元に、KeyとIVを生成し、そのKeyとIVで復号化
        /// </summary>
        /// <param name="source">復号化する文字列</param>
        /// <returns>復号化した文字列</returns>
        public static string Decrypt(string source)
        {
            // Derivation must match Encrypt exactly; input that is not valid Base64, or whose
            // padding fails to check after decryption, throws instead of returning.
            RijndaelManaged rijndael = new RijndaelManaged();

            string password = "PASSWORD_PLACEHOLDER";
            byte[] key, iv;
            GenerateKeyFromPassword(password, rijndael.KeySize, out key, rijndael.BlockSize, out iv);
            rijndael.Key = key;
            rijndael.IV = iv;

            //文字列をバイト型配列に戻す
            byte[] strBytes = System.Convert.FromBase64String(source);

            //対称暗号化オブジェクトの作成
            ICryptoTransform decryptor = rijndael.CreateDecryptor();
            //バイト型配列を復号化
            //復号化に失敗すると例外CryptographicExceptionが発生
            byte[] decBytes = decryptor.TransformFinalBlock(strBytes, 0, strBytes.Length);
            //閉じる
            decryptor.Dispose();

            //バイト型配列を文字列に戻して返す
            return System.Text.Encoding.UTF8.GetString(decBytes);
        }

        /// <summary>
        /// パスワードから共通鍵と初期化ベクタを生成する
        /// </summary>
        /// <param name="password">基になるパスワード</param>
        /// <param name="keySize">共通鍵のサイズ（ビット）</param>
        /// <param name="key">作成された共通鍵</param>
        /// <param name="blockSize">初期化ベクタのサイズ（ビット）</param>
        /// <param name="iv">作成された初期化ベクタ</param>
        private static void GenerateKeyFromPassword(
            string password, int keySize, out byte[] key, int blockSize, out byte[] iv)
        {
            //パスワードから共通鍵と初期化ベクタを作るときに使うソルト
            //ランダムなバイト配列にすることが望ましいが、復号化出来なくなるため固定値を使用する
            byte[] salt = System.Text.Encoding.UTF8.GetBytes("saltは必ず8バイト以上");

            //パスワードから共通鍵とIVを生成する
            System.Security.Cryptography.Rfc2898DeriveBytes deriveBytes =
                new System.Security.Cryptography.Rfc2898DeriveBytes(password, salt);

            //反復処理回数を指定する
            deriveBytes.IterationCount = 1000;

            //共通鍵を作成する
            key = deriveBytes.GetBytes(keySize / 8);

            //初期化ベクタを作成する
            iv = deriveBytes.GetBytes(blockSize / 8);
        }
    }
}
