/*
 * Named constants for Latin grammatical categories: part of speech, case, number, gender, tense,
 * person, voice and mood. Each category's nonzero values sit in their own hexadecimal digit,
 * except that Person and Parts share the lowest digit.
 */
namespace LatDic {
    //品詞  
    public enum Parts {
        X = 0x0000, N = 1,    //名詞 
        NUM, ADJ, ADV, PRON, PREP, V, CONJ
    }

    //格
    public enum Case {
        X = 0x0000,
        主格 = 0x0100, 対格 = 0x0200, 属格 = 0x0300, 与格 = 0x0400,
        奪格 = 0x0500, 呼格 = 0x0600, 処格 = 0x0700
    }
    //数
    public enum Number {
        X = 0x0000,
        単 = 0x0010, 複 = 0x0020
    }
    //性
    public enum Gender {
        X = 0x0000,
        /// <summary>
        /// mf is the bitwise OR of m and f.
        /// </summary>
        m = 0x1000, f = 0x2000, mf = 0x3000, n = 0x4000
    }
    //時称
    public enum Tense {
        現在 = 0x010000, 未完了 = 0x020000, 未来 = 0x030000, 完了 = 0x040000, 過去完了 = 0x050000, 未来完了 = 0x60000
    }
    //人称
    public enum Person {
        X = 0x0000,
        一人称 = 0x1, 二人称 = 0x2, 三人称 = 0x3
    }
    //態
    public enum Voice {
        能動態 = 0x100000, 受動態 = 0x200000
    }
    //法    
    public enum Mood {
        直説法 = 0x1000000, 接続法 = 0x2000000, 命令法 = 0x3000000, 不定詞 = 0x4000000, 分詞 = 0x05000000
    }
}
