/*
 * Runs a console menu that keeps student records in three parallel arrays: a name and two integer
 * scores, vize and final, for each slot. Each pass of the outer loop clears the screen, reads a
 * choice from 1 to 6 and runs the matching block. Adding writes at the counter i. Editing and
 * deleting find names by exact match and change slots in place. Searching prints the matches,
 * listing prints every slot whose name is not null, and choice 6 asks before ending the process.
 * All blocks share the arrays and i, which marks how many slots have been filled.
 */
using System;

namespace Programlamaya_Giriş_Ödev
{
    class Program
    {
        static void Main(string[] args)
        {
            // The three arrays are parallel: index x in each belongs to the same record, so every
            // read and write below uses one index for all three.
            String[] adisoadi=new string[100];
            int[] vize=new int[100];
            int[] final=new int[100];
            // i is both the count of slots ever filled and the next free index. It only grows,
            // because deleting leaves the slot in place, and every scan below runs from 0 to i-1.
            Byte i=0;
            while (true)
            {
                Console.Clear();
                Console.WriteLine("====Ana Menü===");
                Console.WriteLine("1. Kayıt Ekleme");
                Console.WriteLine("2. Kayıt Düzeltme");
                Console.WriteLine("3. Kayıt Silme");
                Console.WriteLine("4. Kayıt Arama");
                Console.WriteLine("5. Kayıt Listeleme");
                Console.WriteLine("6. Çıkış");
                Console.Write("Seçiminiz (1-6):");
                // A number outside 1-6 matches none of the if blocks below, so the loop just
                // redraws the menu.
                Byte seçim = byte.Parse(Console.ReadLine());
                if (seçim==1)
                {
                    while(true)
                    {
                        Console.Clear();
                        Console.Write("Adı ve Soyadı=");
                        adisoadi[i]=Console.ReadLine();
                        Console.Write("Vize=");
                        vize[i]=int.Parse(Console.ReadLine());
                        Console.Write("Final=");
                        final[i]=int.Parse(Console.ReadLine());
                        Console.Write("Başka Kayıt Yapacak mınız? (E/H,e/h):");
                        // i is advanced before the continue prompt, so the record just typed
                        // counts even if the answer is h. Any answer other than h or H goes on to
                        // another record.
                        i++;
                        char sec=char.Parse(Console.ReadLine());
                        if (sec=='h'||sec=='H')
                        {
                            break;
                        }
                    }
                }
                if (seçim==2)
                {
                    while (true)
                    {
                        Console.Write("Düzelteceğiniz Kişini Adını Girin:");
                        String ara = Console.ReadLine();
                        bool control = false;
                        // Every slot up to i is checked rather than stopping at the first hit, so
                        // several records with the same name are each shown and offered for
                        // editing in turn. The comparison is exact and case-sensitive.
                        for (int x = 0; x < i; x++)
                        {
                            if (ara==adisoadi[x])
                            {
                                control=true;
                                Console.WriteLine("Adı ve Soyadı={0}",adisoadi[x]);
                                Console.WriteLine("Vize={0}",vize[x]);
                                Console.WriteLine("Final={0}",final[x]);
                                Console.Write("Bu kaydımı düzelteceksiniz? (E/H,e/h):");
                                char duzelt=char.Parse(Console.ReadLine());
                                if(duzelt=='e'||duzelt=='E')
                                {
                                    Console.Write("Adı ve Soyadı=");
                                    adisoadi[x]=Console.ReadLine();
                                    Console.Write("Vize=");
                                    vize[x]=int.Parse(Console.ReadLine());
                                    Console.Write("Final=");
                                    final[x]=int.Parse(Console.ReadLine());
                                    Console.Write("Kaydınız düzeltildi");
                                }
                            }
                        }
                        // control stays false only when no slot matched, and that is the one case
                        // that prints the not-found message.
                        if (control==false)
                        {
                            Console.WriteLine("Kayıt bulunamadı");
                        }
                        Console.WriteLine("Başka Kayıt Düzeltecek misiniz? (E/H,e/h):");
                        char sec = char.Parse(Console.ReadLine());
                        if (sec=='h'||sec=='H')
                        {
                            break;
                        }
                    }
                }
                if (seçim==3)
                {
                    while (true)
                    {
                        Console.Write("Sileceğiniz Kişini Adını Girin:");
                        String ara = Console.ReadLine();
                        bool control = false;
                        for (int x = 0; x < i; x++)
                        {
                            if (ara == adisoadi[x])
                            {
                                control = true;
                                Console.WriteLine("Adı ve Soyadı={0}", adisoadi[x]);
                                Console.WriteLine("Vize={0}", vize[x]);
                                Console.WriteLine("Final={0}", final[x]);
                                Console.Write("Bu kaydımı sileceksiniz? (E/H,e/h):");
                                char sil = char.Parse(Console.ReadLine());
                                if (sil == 'e' || sil == 'E')
                                {
                                    // Only the name is cleared, and vize and final keep their
                                    // values. The listing's null check skips this slot, which is
                                    // how the removal shows. The slot is not reused, since
                                    // additions always go to index i.
                                    adisoadi[x]=null;
                                }
                            }
                        }
                        if (control == false)
                        {
                            Console.WriteLine("Kayıt bulunamadı");
                        }
                        Console.WriteLine("Başka Kayıt Silecek misiniz? (E/H,e/h):");
                        char sec = char.Parse(Console.ReadLine());
                        if (sec == 'h' || sec == 'H')
                        {
                            break;
                        }
                    }
                }
                if (seçim==4)
                {
                    while (true)
                    {
                        Console.Write("Aradığınız Kişinin Adını Girin:");
                        String ara = Console.ReadLine();
                        bool control = false;
                        // Search only prints the matches and, unlike edit and delete, asks nothing
                        // for each one.
                        for (int x = 0; x < i; x++)
                        {
                            if (ara == adisoadi[x])
                            {
                                control = true;
                                Console.WriteLine("Adı ve Soyadı={0}", adisoadi[x]);
                                Console.WriteLine("Vize={0}", vize[x]);
                                Console.WriteLine("Final={0}", final[x]);
                            }
                        }
                        if (control == false)
                        {
                            Console.WriteLine("Kayıt bulunamadı");
                        }
                        Console.WriteLine("Başka Kayıt Arayacak mısınız? (E/H,e/h):");
                        char sec = char.Parse(Console.ReadLine());
                        if (sec == 'h' || sec == 'H')
                        {
                            break;
                        }
                    }
                }
                if (seçim==5)
                {
                    Console.WriteLine("Adı ve Soyadı            Vize                Final");
                    Console.WriteLine("=============           =====               ======");
                    // a counts the records actually printed, separately from x, so removed slots
                    // leave no blank row in the table.
                    int a = 0;
                    for (int x = 0; x < i; x++)
                    {
                        if (adisoadi[x]!=null)
                        {
                            // Each record is placed by cursor position: the name at column 1, vize
                            // at 25 and final at 45, all on row a+10. With slots 0 and 2 filled
                            // and slot 1 removed, slot 0 goes to row 10 and slot 2 to row 11.
                            Console.SetCursorPosition(1, a+10);
                            Console.WriteLine(adisoadi[x]);
                            Console.SetCursorPosition(25, a+10);
                            Console.WriteLine(vize[x]);
                            Console.SetCursorPosition(45, a+10);
                            Console.WriteLine(final[x]);
                            a++;
                        }
                    }
                    Console.WriteLine("Bir Tuşa basın....");
                    // Waits for a key so the list stays visible until the next pass clears the
                    // screen.
                    Console.ReadKey();             
                }
                if (seçim == 6)
                {
                    Console.WriteLine("Çıkmak istediğinize emin misiniz? (E/H,e/h):");
                    char cikis = char.Parse(Console.ReadLine());
                    // Only e or E ends the process; any other single character returns to the
                    // menu.
                    if (cikis=='e'||cikis=='E')
                    {
                        Environment.Exit(0);
                    }
                }
            }
        }
    }
}
