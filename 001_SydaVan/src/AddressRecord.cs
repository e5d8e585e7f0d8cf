/// <summary>
/// Plain value holder of thirteen string fields and three int fields, with no methods; as a struct
/// it is copied whole on assignment.
/// </summary>
internal struct AddressRecord
{
	internal string Text01;

	internal string Text02;

	internal string Text03;

	internal string Text04;

	internal string Text05;

	internal string Text06;

	internal string Text07;

	internal string Text08;

	internal string Text09;

	internal string Text10;

	internal string Text11;

	internal string Text12;

	internal string Text13;

	internal int Number01;

	internal int Number02;

	internal int Number03;
}
