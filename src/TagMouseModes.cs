namespace BitMapEditor{
	/// <summary>
	/// Values are implicit and sequential from zero, so inserting a member shifts every later
	/// value.
	/// </summary>
	internal enum TagMouseModes{
		MM_TOOLBAL_NULL = 0
		,
		MM_TOOLBAR_ZOOMIN		//道具・ズームイン
		,
		MM_TOOLBAR_SELECT		//道具・選択
		,
		MM_LINE_COLOR			//線の色を取得
		,
		MM_LINE_PAINT			//内側線の筆
		,
		MM_POLYGON_PAINT		//ポリゴン線
		,
		MM_BORDER_COLOR			//境界線の色を取得
		,
		MM_FIELD_COLOR			//塗りつぶし色を取得
		,
		MM_FIELD_PAINT			//塗りつぶし
		,
		MM_NORMAL_FIELD_COLOR	//普通の塗りつぶし色を取得
		,
		MM_NORMAL_FIELD_PAINT	//普通の塗りつぶし
	}
}
