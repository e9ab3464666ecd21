using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Aspose.Email;
using Aspose.Email.Mapi;

namespace PSTConverterWizard
{
	public partial class MainWindow : Form
	{
		public List<string> ExtractEmails(string textToScrape)
		{
			var regex = new Regex("([-a-zA-Z0-9._]+@[-a-zA-Z0-9.]+\\.[-a-zA-Z0-9]+)", RegexOptions.IgnoreCase);
			var match = regex.Match(textToScrape);
			var emailList = new List<string>();
			while (match.Success)
			{
				if (!emailList.Contains(match.Value))
					emailList.Add(match.Value);
				match = match.NextMatch();
			}
			return emailList;
		}

		/// <summary>
		/// Builds CRLF-terminated lines as "address,name", or just "address" when the name is empty
		/// or already seen. Sections run in a fixed order (sender, To, CC, Bcc, body) and share the
		/// two lists of seen values. An address kept by an earlier section suppresses the same
		/// address in later ones. Returns an empty string when nothing is selected or every section
		/// fails.
		/// </summary>
		private string CollectMessageAddresses(MapiMessage mapiMessage, MailMessage mailMessage, string source)
		{
			string result = string.Empty;
			try
			{
				// This checkbox gates every section; when it is clear the result is always empty.
				if (cb59f67865b9c2183572d2aa2efc72947.Checked)
				{
					char c = ',';
					string text = "\r\n";
					// Each section has its own try, so an exception (for example a null sender
					// address) drops only that section. Lines added by earlier sections are kept.
					try
					{
						if (c101a6e47d9ac4d10a05592844a13cc00.Checked)
						{
							string text2 = mapiMessage.SenderEmailAddress;
							text2 = text2.Replace(" ", "");
							bool flag = true;
							// Values ending in .png, .jpg, .gif or .bmp (any case) are skipped.
							// Such a value leaves flag true, so it is not written.
							if (!(text2.Length <= 0 || text2.EndsWith(".png", StringComparison.OrdinalIgnoreCase) || text2.EndsWith(".jpg", StringComparison.OrdinalIgnoreCase) || text2.EndsWith(".gif", StringComparison.OrdinalIgnoreCase) || text2.EndsWith(".bmp", StringComparison.OrdinalIgnoreCase)))
							{
								string text3 = string.Empty;
								int num = text2.IndexOf(' ');
								if (num != -1)
								{
									text3 = text2.Substring(0, num);
									string text4 = "}" + text3 + "{";
									if (text2.IndexOf(text4, 0, StringComparison.OrdinalIgnoreCase) != -1)
									{
										text2 = text2.Replace(text4, "");
									}
								}
								flag = false;
								for (int i = 0; i < cf134b99bc1c2ba9935ff0de06570a01d.Count; i++)
								{
									string text5 = cf134b99bc1c2ba9935ff0de06570a01d[i];
									if (text5.IndexOf(text2, 0, StringComparison.OrdinalIgnoreCase) != -1)
									{
										flag = true;
										break;
									}
									if (text3.Length > 0 && text5.IndexOf(text3, 0, StringComparison.OrdinalIgnoreCase) != -1)
									{
										flag = true;
										break;
									}
								}
							}
							string text6 = mapiMessage.SenderName;
							text6 = text6.Replace(" ", "");
							bool flag2 = false;
							// Names use the same containment rule as addresses. For example, with
							// "JohnSmith" stored, "Smith" is treated as already seen.
							for (int i = 0; i < c750cc2eb15e49dc6fecd970859ca4244.Count; i++)
							{
								string text7 = c750cc2eb15e49dc6fecd970859ca4244[i];
								if (text7.IndexOf(text6, 0, StringComparison.OrdinalIgnoreCase) != -1)
								{
									flag2 = true;
									break;
								}
								if (text6.Length > 0 && text7.IndexOf(text6, 0, StringComparison.OrdinalIgnoreCase) != -1)
								{
									flag2 = true;
									break;
								}
							}
							// A name is recorded and written only together with a new address. A
							// known address never outputs its name, even if the name is new.
							if (!flag && text2.Length > 0)
							{
								cf134b99bc1c2ba9935ff0de06570a01d.Add(text2);
								if (!flag2 && text6.Length > 0)
								{
									c750cc2eb15e49dc6fecd970859ca4244.Add(text6);
									// The comma is the only separator, and it is not escaped. A
									// name containing a comma makes the line split into extra
									// fields.
									result = result + text2 + c + text6 + text;
								}
								else
								{
									result = result + text2 + text;
								}
							}
						}
					}
					catch
					{
					}
					try
					{
						if (c6d3daad337a85e79cba65c023a8d4a42.Checked)
						{
							string text2 = string.Empty;
							string text6 = string.Empty;
							// To, CC and Bcc repeat the sender logic per recipient, with separate
							// try blocks for the address and the display name. A failure reading
							// the name still lets the address be written, without a name.
							for (int num2 = 0; num2 < mailMessage.To.Count; num2++)
							{
								// The flags are reset per recipient. text2 and text6 are declared
								// outside the loop, so if reading a value throws, the previous
								// recipient's value is still held. That value is usually caught by
								// the seen-list test.
								bool flag3 = true;
								bool flag4 = false;
								try
								{
									// The recipient's string form is used as the address. Its
									// exact format depends on Aspose.Email's MailAddress.ToString.
									text2 = mailMessage.To[num2].ToString();
									text2 = text2.Replace(" ", "");
									if (!(text2.Length <= 0 || text2.EndsWith(".png", StringComparison.OrdinalIgnoreCase) || text2.EndsWith(".jpg", StringComparison.OrdinalIgnoreCase) || text2.EndsWith(".gif", StringComparison.OrdinalIgnoreCase) || text2.EndsWith(".bmp", StringComparison.OrdinalIgnoreCase)))
									{
										string text3 = string.Empty;
										int num = text2.IndexOf(' ');
										if (num != -1)
										{
											text3 = text2.Substring(0, num);
											string text4 = "}" + text3 + "{";
											if (text2.IndexOf(text4, 0, StringComparison.OrdinalIgnoreCase) != -1)
											{
												text2 = text2.Replace(text4, "");
											}
										}
										flag3 = false;
										for (int i = 0; i < cf134b99bc1c2ba9935ff0de06570a01d.Count; i++)
										{
											string text5 = cf134b99bc1c2ba9935ff0de06570a01d[i];
											if (text5.IndexOf(text2, 0, StringComparison.OrdinalIgnoreCase) != -1)
											{
												flag3 = true;
												break;
											}
											if (text3.Length > 0 && text5.IndexOf(text3, 0, StringComparison.OrdinalIgnoreCase) != -1)
											{
												flag3 = true;
												break;
											}
										}
									}
								}
								catch
								{
								}
								try
								{
									text6 = mailMessage.To[num2].DisplayName;
									text6 = text6.Replace(" ", "");
									// Display names get the same image-extension filter as
									// addresses.
									if (!(text6.Length <= 0 || text6.EndsWith(".png", StringComparison.OrdinalIgnoreCase) || text6.EndsWith(".jpg", StringComparison.OrdinalIgnoreCase) || text6.EndsWith(".gif", StringComparison.OrdinalIgnoreCase) || text6.EndsWith(".bmp", StringComparison.OrdinalIgnoreCase)))
									{
										string text3 = string.Empty;
										int num = text6.IndexOf(' ');
										if (num != -1)
										{
											text3 = text6.Substring(0, num);
											string text4 = "}" + text3 + "{";
											if (text6.IndexOf(text4, 0, StringComparison.OrdinalIgnoreCase) != -1)
											{
												text6 = text6.Replace(text4, "");
											}
										}
										flag4 = false;
										for (int i = 0; i < c750cc2eb15e49dc6fecd970859ca4244.Count; i++)
										{
											string text7 = c750cc2eb15e49dc6fecd970859ca4244[i];
											if (text7.IndexOf(text6, 0, StringComparison.OrdinalIgnoreCase) != -1)
											{
												flag4 = true;
												break;
											}
											if (text3.Length > 0 && text7.IndexOf(text3, 0, StringComparison.OrdinalIgnoreCase) != -1)
											{
												flag4 = true;
												break;
											}
										}
									}
								}
								catch
								{
								}
								if (!flag3 && text2.Length > 0)
								{
									cf134b99bc1c2ba9935ff0de06570a01d.Add(text2);
									if (!flag4 && text6.Length > 0)
									{
										c750cc2eb15e49dc6fecd970859ca4244.Add(text6);
										result = result + text2 + c + text6 + text;
									}
									else
									{
										result = result + text2 + text;
									}
								}
							}
						}
					}
					catch
					{
					}
					try
					{
						if (cd89b95743dc8f7f10d898db868b1f5d3.Checked)
						{
							string text2 = string.Empty;
							string text6 = string.Empty;
							// Same flow as the To section, but for CC recipients, with flag5 and
							// flag6.
							for (int num2 = 0; num2 < mailMessage.CC.Count; num2++)
							{
								bool flag5 = true;
								bool flag6 = false;
								try
								{
									text2 = mailMessage.CC[num2].ToString();
									text2 = text2.Replace(" ", "");
									if (!(text2.Length <= 0 || text2.EndsWith(".png", StringComparison.OrdinalIgnoreCase) || text2.EndsWith(".jpg", StringComparison.OrdinalIgnoreCase) || text2.EndsWith(".gif", StringComparison.OrdinalIgnoreCase) || text2.EndsWith(".bmp", StringComparison.OrdinalIgnoreCase)))
									{
										string text3 = string.Empty;
										int num = text2.IndexOf(' ');
										if (num != -1)
										{
											text3 = text2.Substring(0, num);
											string text4 = "}" + text3 + "{";
											if (text2.IndexOf(text4, 0, StringComparison.OrdinalIgnoreCase) != -1)
											{
												text2 = text2.Replace(text4, "");
											}
										}
										flag5 = false;
										for (int i = 0; i < cf134b99bc1c2ba9935ff0de06570a01d.Count; i++)
										{
											string text5 = cf134b99bc1c2ba9935ff0de06570a01d[i];
											if (text5.IndexOf(text2, 0, StringComparison.OrdinalIgnoreCase) != -1)
											{
												flag5 = true;
												break;
											}
											if (text3.Length > 0 && text5.IndexOf(text3, 0, StringComparison.OrdinalIgnoreCase) != -1)
											{
												flag5 = true;
												break;
											}
										}
									}
								}
								catch
								{
								}
								try
								{
									text6 = mailMessage.CC[num2].DisplayName;
									text6 = text6.Replace(" ", "");
									if (!(text6.Length <= 0 || text6.EndsWith(".png", StringComparison.OrdinalIgnoreCase) || text6.EndsWith(".jpg", StringComparison.OrdinalIgnoreCase) || text6.EndsWith(".gif", StringComparison.OrdinalIgnoreCase) || text6.EndsWith(".bmp", StringComparison.OrdinalIgnoreCase)))
									{
										string text3 = string.Empty;
										int num = text6.IndexOf(' ');
										if (num != -1)
										{
											text3 = text6.Substring(0, num);
											string text4 = "}" + text3 + "{";
											if (text6.IndexOf(text4, 0, StringComparison.OrdinalIgnoreCase) != -1)
											{
												text6 = text6.Replace(text4, "");
											}
										}
										flag6 = false;
										for (int i = 0; i < c750cc2eb15e49dc6fecd970859ca4244.Count; i++)
										{
											string text7 = c750cc2eb15e49dc6fecd970859ca4244[i];
											if (text7.IndexOf(text6, 0, StringComparison.OrdinalIgnoreCase) != -1)
											{
												flag6 = true;
												break;
											}
											if (text3.Length > 0 && text7.IndexOf(text3, 0, StringComparison.OrdinalIgnoreCase) != -1)
											{
												flag6 = true;
												break;
											}
										}
									}
								}
								catch
								{
								}
								if (!flag5 && text2.Length > 0)
								{
									cf134b99bc1c2ba9935ff0de06570a01d.Add(text2);
									if (!flag6 && text6.Length > 0)
									{
										c750cc2eb15e49dc6fecd970859ca4244.Add(text6);
										result = result + text2 + c + text6 + text;
									}
									else
									{
										result = result + text2 + text;
									}
								}
							}
						}
					}
					catch
					{
					}
					try
					{
						if (c1ffe95799f2011add7db4444a5f0f4f2.Checked)
						{
							string text2 = string.Empty;
							string text6 = string.Empty;
							// Same flow as the To section, but for Bcc recipients, with flag7 and
							// flag8.
							for (int num2 = 0; num2 < mailMessage.Bcc.Count; num2++)
							{
								bool flag7 = true;
								bool flag8 = false;
								try
								{
									text2 = mailMessage.Bcc[num2].ToString();
									text2 = text2.Replace(" ", "");
									if (!(text2.Length <= 0 || text2.EndsWith(".png", StringComparison.OrdinalIgnoreCase) || text2.EndsWith(".jpg", StringComparison.OrdinalIgnoreCase) || text2.EndsWith(".gif", StringComparison.OrdinalIgnoreCase) || text2.EndsWith(".bmp", StringComparison.OrdinalIgnoreCase)))
									{
										string text3 = string.Empty;
										int num = text2.IndexOf(' ');
										if (num != -1)
										{
											text3 = text2.Substring(0, num);
											string text4 = "}" + text3 + "{";
											if (text2.IndexOf(text4, 0, StringComparison.OrdinalIgnoreCase) != -1)
											{
												text2 = text2.Replace(text4, "");
											}
										}
										flag7 = false;
										for (int i = 0; i < cf134b99bc1c2ba9935ff0de06570a01d.Count; i++)
										{
											string text5 = cf134b99bc1c2ba9935ff0de06570a01d[i];
											if (text5.IndexOf(text2, 0, StringComparison.OrdinalIgnoreCase) != -1)
											{
												flag7 = true;
												break;
											}
											if (text3.Length > 0 && text5.IndexOf(text3, 0, StringComparison.OrdinalIgnoreCase) != -1)
											{
												flag7 = true;
												break;
											}
										}
									}
								}
								catch
								{
								}
								try
								{
									text6 = mailMessage.Bcc[num2].DisplayName;
									text6 = text6.Replace(" ", "");
									if (!(text6.Length <= 0 || text6.EndsWith(".png", StringComparison.OrdinalIgnoreCase) || text6.EndsWith(".jpg", StringComparison.OrdinalIgnoreCase) || text6.EndsWith(".gif", StringComparison.OrdinalIgnoreCase) || text6.EndsWith(".bmp", StringComparison.OrdinalIgnoreCase)))
									{
										string text3 = string.Empty;
										int num = text6.IndexOf(' ');
										if (num != -1)
										{
											text3 = text6.Substring(0, num);
											string text4 = "}" + text3 + "{";
											if (text6.IndexOf(text4, 0, StringComparison.OrdinalIgnoreCase) != -1)
											{
												text6 = text6.Replace(text4, "");
											}
										}
										flag8 = false;
										for (int i = 0; i < c750cc2eb15e49dc6fecd970859ca4244.Count; i++)
										{
											string text7 = c750cc2eb15e49dc6fecd970859ca4244[i];
											if (text7.IndexOf(text6, 0, StringComparison.OrdinalIgnoreCase) != -1)
											{
												flag8 = true;
												break;
											}
											if (text3.Length > 0 && text7.IndexOf(text3, 0, StringComparison.OrdinalIgnoreCase) != -1)
											{
												flag8 = true;
												break;
											}
										}
									}
								}
								catch
								{
								}
								if (!flag7 && text2.Length > 0)
								{
									cf134b99bc1c2ba9935ff0de06570a01d.Add(text2);
									if (!flag8 && text6.Length > 0)
									{
										c750cc2eb15e49dc6fecd970859ca4244.Add(text6);
										result = result + text2 + c + text6 + text;
									}
									else
									{
										result = result + text2 + text;
									}
								}
							}
						}
					}
					catch
					{
					}
					try
					{
						if (c9791cd4db9ad0ffbd183fe4c45905101.Checked)
						{
							// The body comes from the MAPI message, while recipients come from
							// mailMessage. Both are expected to describe the same message.
							string text8 = mapiMessage.Body;
							try
							{
								// ExtractEmails drops only exact repeats. Case variants are then
								// filtered by the seen-list test below.
								List<string> list = ExtractEmails(text8);
								for (int num2 = 0; num2 < list.Count; num2++)
								{
									try
									{
										string text2 = list[num2].ToString();
										text2 = text2.Replace(" ", "");
										if (!(text2.Length <= 0 || text2.EndsWith(".png", StringComparison.OrdinalIgnoreCase) || text2.EndsWith(".jpg", StringComparison.OrdinalIgnoreCase) || text2.EndsWith(".gif", StringComparison.OrdinalIgnoreCase) || text2.EndsWith(".bmp", StringComparison.OrdinalIgnoreCase)))
										{
											string text3 = string.Empty;
											int num = text2.IndexOf(' ');
											if (num != -1)
											{
												text3 = text2.Substring(0, num);
												string text4 = "}" + text3 + "{";
												if (text2.IndexOf(text4, 0, StringComparison.OrdinalIgnoreCase) != -1)
												{
													text2 = text2.Replace(text4, "");
												}
											}
											bool flag9 = false;
											for (int i = 0; i < cf134b99bc1c2ba9935ff0de06570a01d.Count; i++)
											{
												string text5 = cf134b99bc1c2ba9935ff0de06570a01d[i];
												if (text5.IndexOf(text2, 0, StringComparison.OrdinalIgnoreCase) != -1)
												{
													flag9 = true;
													break;
												}
												if (text3.Length > 0 && text5.IndexOf(text3, 0, StringComparison.OrdinalIgnoreCase) != -1)
												{
													flag9 = true;
													break;
												}
											}
											// Body addresses are written without a name, and they
											// never add to the name list.
											if (!flag9)
											{
												cf134b99bc1c2ba9935ff0de06570a01d.Add(text2);
												result = result + text2 + text;
											}
										}
									}
									catch
									{
									}
								}
							}
							catch
							{
							}
						}
					}
					catch
					{
					}
				}
			}
			catch
			{
			}
			return result;
		}
	}
}
