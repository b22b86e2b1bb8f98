/*
 * Generates and checks license keys of five dash-separated parts, each five characters whose codes
 * minus 48 must total 123. GenerateKey keeps drawing parts from GeneratePart, keeping only those
 * that pass CheckPart and are not already in the key, and records each finished key in
 * ExistingKeys so an instance never returns a key twice. CheckKey applies the same per-part sum to
 * a given string.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;

namespace PropertyManagerLicense
  {
    public class Key
      {
        const int MinValue = 48;
        const int MaxValue = 90;
        const int Rule = 123;

        const int numParts = 5;
        const int numCharsPerPart = 5;



        List<string> 
        DisallowedChars= new List<string>();

        
        Dictionary<string, string> 
        ExistingKeys   = new Dictionary<string, string>();
       

        /// <summary>
        /// Reduces four random bytes, read as an unsigned int, modulo max to give 0 to max-1; a max
        /// of zero or less gives 0.
        /// </summary>
        static int NextValue(RNGCryptoServiceProvider r, int max)
          {
            if (max <= 0)
              return 0;

            byte[] bytes = new byte[4];
            r.GetBytes(bytes);

            return (int)(BitConverter.ToUInt32(bytes, 0) % (uint)max);
          }


        /// <summary>
        /// Draws each of the first four values below the cap i (at most 42, keeping characters in
        /// '0'..'Z'), then uses the remaining sum as the last value. Example: 17, 30, 30, 22 leave
        /// 123-99 = 24, giving "ANNFH". If more than 42 remains at the end, the cap leaves the sum
        /// short and CheckPart rejects the part.
        /// </summary>
        string GeneratePart()
          {
            int_MaxTries++;

            // Bounds the recursive retries; the empty result is discarded by GenerateKey.
            if (int_MaxTries > 2000)
              return "";
              

            int[] values = new int[numCharsPerPart];

              
            byte[] bytes = new byte[0]; 

            string str = "";


            int i = 42;
            int n = Rule;
            
            
            RNGCryptoServiceProvider r=
            new RNGCryptoServiceProvider();


            char ch1;
            char ch2;

            for(int j=0;j<numCharsPerPart;j++)
              {  
                r.GetBytes(bytes);

              
               
                if(j==numCharsPerPart-1)
                  values[j]=i;

                else
                  values[j]=NextValue(r,i);


              
                ch1=Convert.ToChar(values[j]+MinValue);
                
                
                // A redraw picks a random value even at the last position, so the sum can break.
                // When i is 0, only '0' can come out, which is disallowed, so the part restarts.
                while (DisallowedChars.Contains(ch1.ToString()))
                  {

                  values[j]=NextValue(r,i); 

                  ch2=Convert.ToChar(values[j]+MinValue);


                  if(ch2 != ch1)
                    ch1 = ch2;
                  else
                    return GeneratePart();


              
                  } 

                // n is the sum still needed; a negative remainder returns null, which GenerateKey
                // skips.
                n -= values[j];
                
                i  = n;

              
                if(i>42)
                  i = 42;
                else
                if(i<0)
                  return null;



                str += ch1;
              }

             
            return str; 
          }


        public string GenerateKey()  // no parameters
          {
            string str_Key = "";

            int i = 0;

            // CHECK KEY UNIQUENESS & CONDITION BELOW
            while(i < numParts)
              { 
                 // Gives each part its own budget of 2000 GeneratePart calls.
                 int_MaxTries = 0;

                 string str_Part = GeneratePart();

                 if (str_Part != null)
                   {
                     // Also rejects the empty string, since every string contains it.
                     if (!str_Key.Contains(str_Part))
                       {
                         if (CheckPart(str_Part) == Rule)
                           {
                             str_Key = str_Key + str_Part + "-";
                             i++;
                           }
                       }
                   }
               }
                            
             str_Key=str_Key.Substring(0,str_Key.Length-1);

             // A duplicate key is dropped and a new one generated recursively.
             if(!ExistingKeys.ContainsKey(str_Key))
               {

                 ExistingKeys.Add(str_Key,str_Key);

                  return str_Key;

               }

               
              // try again
              return GenerateKey(); 

          }



        int int_MaxTries = 0;
  
        int CheckPart(string str_Part)
          {
            int int_Sum = 0;

            for (int i = 0; i < str_Part.Length; i++)
               {
                 int_Sum += Convert.ToChar(str_Part.Substring(i,1)) - MinValue;
               }

            return int_Sum;
          }



        /// <summary>
        /// Only each chunk's sum is tested, not the number or length of chunks.
        /// </summary>
        public bool CheckKey(string Key)
          {

             // Key = "XXXXX-XXXXX-XXXXX-XXXXX-XXXXX"
             char[] ch = { Convert.ToChar("-") };
             string []str_Chunks = Key.Split(ch);

             foreach(string str in str_Chunks)
               {
                 if(CheckPart(str) != Rule)
                   return false;
               }

             return true;

          }




         public List<string> GenerateKeys(int NumberOfKeys)
          {

            List<string> Keys = new List<string>();


            for (int i = 1; i <= NumberOfKeys; i++)
              {
                int_MaxTries = 0;

                GenerateKey();
              }
              

              
              // Includes keys stored by earlier calls on this instance.
              foreach(string str in ExistingKeys.Values)
                {
                  Keys.Add(str);
                }
              

              return Keys;
          }





        public Key()
          {
            DisallowedChars.Add("0");
            DisallowedChars.Add("7");
            DisallowedChars.Add("9");
            DisallowedChars.Add("C");
            DisallowedChars.Add("K");

         
            

            // Codes 58 to 64, the symbols between '9' and 'A'.
            DisallowedChars.Add(":");
            DisallowedChars.Add(";");
            DisallowedChars.Add("<");
            DisallowedChars.Add(">");
            DisallowedChars.Add("?");
            DisallowedChars.Add("@");
            DisallowedChars.Add("=");

          
          }

      }
  }
