/*
 * Maps a 1-based stage number to the name of the scene that InGameStarter loads and passes to
 * SetLightOption. Start fills a fixed 150-entry table. GetMapName works only after Start has run;
 * before that the table is null and the lookup throws NullReferenceException.
 */
using UnityEngine;

public class MapNameMgr : MonoBehaviour 
{
    string[] mapName;
	string[] fogArrow;

	void Start()
	{
		// Index i holds stage i+1, and the trailing comment on each entry below gives that stage
		// number.
		mapName = new string[150];
		fogArrow = new string[150];
		
		// Stages 1 to 50 come in blocks of ten, and each block uses one map group: 1–10 map1_*,
		// 11–20 map2_*, on up to 41–50 map5_*. Each block cycles through that group's three
		// layouts in mixed order.
		mapName [0] = "map1_3";//1
		mapName [1] = "map1_1";//2
		mapName [2] = "map1_2";//3
		mapName [3] = "map1_3";//4
		mapName [4] = "map1_1";//5
		mapName [5] = "map1_2";//6
		mapName [6] = "map1_1";//7
		mapName [7] = "map1_3";//8
		mapName [8] = "map1_2";//9
		mapName [9] = "map1_3";//10
		
		mapName [10] = "map2_2";//11
		mapName [11] = "map2_3";//12
		mapName [12] = "map2_1";//13
		mapName [13] = "map2_3";//14
		mapName [14] = "map2_1";//15
		mapName [15] = "map2_2";//16
		mapName [16] = "map2_3";//17
		mapName [17] = "map2_1";//18
		mapName [18] = "map2_3";//19
		mapName [19] = "map2_2";//20
		
		mapName [20] = "map3_1";//21
		mapName [21] = "map3_3";//22
		mapName [22] = "map3_2";//23
		mapName [23] = "map3_3";//24
		mapName [24] = "map3_1";//25
		mapName [25] = "map3_2";//26
		mapName [26] = "map3_1";//27
		mapName [27] = "map3_3";//28
		mapName [28] = "map3_1";//29
		mapName [29] = "map3_2";//30
		
		mapName [30] = "map4_3";//31
		mapName [31] = "map4_1";//32
		mapName [32] = "map4_2";//33
		mapName [33] = "map4_3";//34
		mapName [34] = "map4_1";//35
		mapName [35] = "map4_3";//36
		mapName [36] = "map4_2";//37
		mapName [37] = "map4_1";//38
		mapName [38] = "map4_2";//39
		mapName [39] = "map4_3";//40

		mapName [40] = "map5_2";//41
		mapName [41] = "map5_1";//42
		mapName [42] = "map5_3";//43
		mapName [43] = "map5_2";//44
		mapName [44] = "map5_1";//45
		mapName [45] = "map5_2";//46
		mapName [46] = "map5_1";//47
		mapName [47] = "map5_3";//48
		mapName [48] = "map5_2";//49
		mapName [49] = "map5_3";//50

		// From stage 51 on, consecutive stages draw from different map groups and many names
		// repeat, so several stages load the same scene.
		mapName [50] = "map2_1";//51
		mapName [51] = "map3_2";//52
		mapName [52] = "map1_2";//53
		mapName [53] = "map4_1";//54
		mapName [54] = "map1_2";//55
		mapName [55] = "map5_1";//56
		mapName [56] = "map2_2";//57
		mapName [57] = "map4_1";//58
		mapName [58] = "map2_2";//59
		mapName [59] = "map3_2";//60
		
		mapName [60] = "map5_3";//61
		mapName [61] = "map3_2";//62
		mapName [62] = "map4_3";//63
		mapName [63] = "map2_3";//64
		mapName [64] = "map1_2";//65
		mapName [65] = "map2_3";//66
		mapName [66] = "map1_2";//67
		mapName [67] = "map4_3";//68
		mapName [68] = "map3_2";//69
		mapName [69] = "map2_3";//70
		
		mapName [70] = "map1_3";//71
		mapName [71] = "map5_1";//72
		mapName [72] = "map4_3";//73
		mapName [73] = "map2_3";//74
		mapName [74] = "map1_1";//75
		mapName [75] = "map3_1";//76
		mapName [76] = "map4_3";//77
		mapName [77] = "map2_1";//78
		mapName [78] = "map3_1";//79
		mapName [79] = "map5_3";//80
		
		mapName [80] = "map4_1";//81
		mapName [81] = "map3_2";//82
		mapName [82] = "map5_1";//83
		mapName [83] = "map1_2";//84
		mapName [84] = "map2_1";//85
		mapName [85] = "map5_2";//86
		mapName [86] = "map3_1";//87
		mapName [87] = "map4_2";//88
		mapName [88] = "map2_1";//89
		mapName [89] = "map1_2";//90
		
		mapName [90] = "map3_2";//91
		mapName [91] = "map2_3";//92
		mapName [92] = "map1_2";//93
		mapName [93] = "map4_3";//94
		mapName [94] = "map2_2";//95
		mapName [95] = "map3_2";//96
		mapName [96] = "map5_2";//97
		mapName [97] = "map1_2";//98
		mapName [98] = "map3_2";//99
		mapName [99] = "map4_2";//100
		
		mapName [100] = "map2_1";//101
		mapName [101] = "map5_3";//102
		mapName [102] = "map1_2";//103
		mapName [103] = "map3_3";//104
		mapName [104] = "map4_1";//105
		mapName [105] = "map2_2";//106
		mapName [106] = "map1_3";//107
		mapName [107] = "map5_3";//108
		mapName [108] = "map3_1";//109
		mapName [109] = "map2_2";//110
		
		mapName [110] = "map1_2";//111
		mapName [111] = "map2_1";//112
		mapName [112] = "map3_3";//113
		mapName [113] = "map4_3";//114
		mapName [114] = "map5_2";//115
		mapName [115] = "map1_1";//116
		mapName [116] = "map4_2";//117
		mapName [117] = "map3_1";//118
		mapName [118] = "map2_3";//119
		mapName [119] = "map1_2";//120
		
		mapName [120] = "map4_3";//121
		mapName [121] = "map2_1";//122
		mapName [122] = "map3_2";//123
		mapName [123] = "map5_1";//124
		mapName [124] = "map2_3";//125
		mapName [125] = "map1_2";//126
		mapName [126] = "map2_1";//127
		mapName [127] = "map3_3";//128
		mapName [128] = "map5_2";//129
		mapName [129] = "map4_3";//130
		
		mapName [130] = "map5_2";//131
		mapName [131] = "map2_1";//132
		mapName [132] = "map1_2";//133
		mapName [133] = "map3_1";//134
		mapName [134] = "map4_1";//135
		mapName [135] = "map5_2";//136
		mapName [136] = "map2_3";//137
		mapName [137] = "map1_2";//138
		mapName [138] = "map4_3";//139
		mapName [139] = "map5_2";//140
		
		mapName [140] = "map2_1";//141
		mapName [141] = "map4_2";//142
		mapName [142] = "map1_3";//143
		mapName [143] = "map3_1";//144
		mapName [144] = "map2_2";//145
		mapName [145] = "map1_3";//146
		mapName [146] = "map4_2";//147
		mapName [147] = "map2_3";//148
		mapName [148] = "map3_1";//149
		// This is the last slot the 150-size array holds; another stage needs a larger array
		// above, or its assignment throws IndexOutOfRangeException.
		mapName [149] = "map5_3";//150
	}
	
	void Update()
	{
		
	}

	/// <summary>
	/// Subtracts one to turn the stage number into an index: GetMapName(1) reads mapName[0] and
	/// returns "map1_3", and GetMapName(150) reads mapName[149] and returns "map5_3". Stage 0, a
	/// negative number or anything above 150 throws IndexOutOfRangeException.
	/// </summary>
	public string GetMapName(int stage)
	{
		return mapName [stage-1];
	}	
}
