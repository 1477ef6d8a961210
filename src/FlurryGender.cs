/// <summary>
/// Two gender values, MALE and FEMALE.
/// </summary>
public enum FlurryGender
{
	MALE,
	FEMALE,
}
